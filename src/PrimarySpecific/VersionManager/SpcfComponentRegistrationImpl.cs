/*
 * Reports version data for one named component by loading its key file as an assembly by name.
 * Version lookups verify the key file through the shared static check first; Init then verifies
 * again, stores both names and keeps the loaded assembly. Both version properties read that stored
 * assembly, so they need Init to have run.
 */
using System;
using System.Reflection;
using System.IO;

using Intuit.Jalrato.Foundations.Portability.Exceptions;
using Intuit.Jalrato.Foundations.Portability;
using Intuit.Jalrato.Foundations.Portability.Io;
using Intuit.Jalrato.Foundations.Primary.VersionManager;
using Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions;

namespace Intuit.Jalrato.Foundations.PrimarySpecific.VersionManager
{
	class SpcfComponentRegistrationImpl : SpcfComponentRegistration
	{
	    private String mComponentName;
	    private String mComponentKeyFileName;
	    
	    private Assembly mComponentKeyFile;

	    public SpcfComponentRegistrationImpl()
	    {
	        
	    }

	    protected override void Init(String componentName, String componentKeyFile)
		{
	        SpcfParamValidator.CheckIsNotNullOrBlankString(componentName, "componentName");
	        SpcfParamValidator.CheckIsNotNullOrBlankString(componentKeyFile, "componentKeyFile");
	        
			SpcfComponentRegistration.VerifyComponentKeyFile(componentKeyFile);
	        
			mComponentName = componentName;
			mComponentKeyFileName = componentKeyFile;

			try
			{
			    // Only FileLoadException is wrapped here; other load failures propagate unchanged.
			    mComponentKeyFile = Assembly.Load(componentKeyFile);
			}
			catch( FileLoadException e )
			{
				throw new SpcfIOException( e );
			}
		}


		protected override void DoVerifyComponentKeyFile(string componentKeyFile)
		{
			try
			{
				// The loaded assembly is discarded; any IOException, including a missing file,
				// becomes an invalid key file error.
				Assembly.Load(componentKeyFile);
			}
			catch (IOException e)
			{
				String message = "Unable to load specified assembly.";
				throw new SpcfInvalidComponentKeyFileException(message, e);
			}
		}


		public override String ImplementationVersion
		{
			get
			{
                // Uses the first file version attribute; an assembly without one makes the index
                // throw.
                return ((AssemblyFileVersionAttribute)mComponentKeyFile.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0]).Version;
			}
		}

		public override String InterfaceVersion
		{
			get
			{
			    return mComponentKeyFile.GetName().Version.ToString();
			}
		}

	} // class SpcfComponentRegistrationImpl
}
