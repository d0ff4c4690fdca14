using Intuit.Jalrato.Foundations.Portability.Exceptions;
using Intuit.Jalrato.Foundations.Portability;
using Intuit.Jalrato.Foundations.PrimarySpecific.VersionManager;

namespace Intuit.Jalrato.Foundations.Primary.VersionManager
{
	/// <summary>
	/// The SpcfComponentRegistration is used to create ComponentRegistration objects.
	/// The ComponentRegistration class provides version information about components.
	/// This version information is read from the component's key file (its assembly).
	/// </summary>
	public abstract class SpcfComponentRegistration
	{
		/// <summary>
		/// Shared registration used to verify component key files.
		/// </summary>
		protected static SpcfComponentRegistration sComponentRegistration;

		public SpcfComponentRegistration()
		{
		}

		/// <summary>
		/// Creates the shared registration used to verify component key files
		/// if it has not been created yet.
		/// </summary>
		protected static void Initialize()
		{
			// The check and assignment are not locked, so two first callers on different threads
			// may each create an instance; the last one assigned is kept.
			if (sComponentRegistration == null)
			{
				// This shared instance is never given a name or key file through Init; it is used
				// only to run DoVerifyComponentKeyFile.
				sComponentRegistration = CreateInstance();
			}
		} // method Initialize

		protected abstract void Init(string componentName, string componentKeyFile);

		/// <summary>
		/// Create an instance of ComponentRegistration.
		/// To complete initialization of the object use the init method.
		/// </summary>
		public static SpcfComponentRegistration CreateInstance()
		{
			// The concrete type is always SpcfComponentRegistrationImpl, so callers of this
			// overload must still call Init before reading any version.
			return new SpcfComponentRegistrationImpl();
		} // method CreateInstance

		/// <summary>
		/// Create an instance of ComponentRegistration initialized with
		/// the component name and the component key file name.
		/// </summary>
		public static SpcfComponentRegistration CreateInstance(string componentName, string componentKeyFile)
		{
			SpcfComponentRegistration value;
	
			value = new SpcfComponentRegistrationImpl();
			// Init verifies and loads the key file, so a file that cannot be loaded makes this
			// call throw rather than return a half-built object.
			value.Init(componentName, componentKeyFile);
			return value;
		} // method CreateInstance

		/// <summary>
		/// Verifies that the given component key file can be loaded.
		/// </summary>
		public static void VerifyComponentKeyFile(string componentKeyFile)
		{
			Initialize();
			// Verification goes through the shared instance so the static entry point can reach
			// the abstract per-platform check.
			sComponentRegistration.DoVerifyComponentKeyFile(componentKeyFile);
		}

		/// <summary>
		/// Actual implementation of verifying a componentKeyFile
		/// </summary>
		protected abstract void DoVerifyComponentKeyFile(string componentKeyFile);


		/// <summary>
		/// This is the version number that can changed after each build candidate
		/// is created. It is read from the file version of the component key file.
		/// </summary>
		public abstract string ImplementationVersion
		{
			get;
		}

		/// <summary>
		/// This is the version number of the component key file's assembly.
		/// </summary>
		public abstract string InterfaceVersion
		{
			get;
		}
	} // SpcfComponentRegistration
}
