/*
 * Provides the shared base for the version manager's exceptions. Each subclass names its own
 * SpcfVersioningErrorEnum entry, and this class reports that entry's Id as ErrorIdForDefiningType
 * and labels every such exception with the VersionManager architecture module. GetDefaultMessage
 * is the helper subclasses call from their static constructors. It uses the numeric error id as a
 * resource key, loads the exception strings through SpcfResourceManager, and returns readable text
 * whether or not the lookup succeeds. The constructors only forward their arguments to
 * SpcfArchitectureException.
 */
using System;
using System.Text;
using Intuit.Jalrato.Foundations.Portability.Reflect;
using System.Runtime.Serialization;
using Intuit.Jalrato.Foundations.Portability;
using Intuit.Jalrato.Foundations.Portability.Resources;

namespace Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions
{
    /// <summary>
    /// Inheritance Diagram:
    ///     SpcfVersioningModuleException
    ///         SpcfMissingComponentException
    ///         SpcfModifyStaticComponentException
    ///         
    /// Parent Exception (author defined):
    ///     Intuit.Jalrato.Foundations.Portability.SpcfArchitectureException
    ///     
    /// Parent Exception (system defined): 
    ///     System.Exception    
    ///     
    /// Parent Serializable Interface: 
    ///     System.Runtime.Serialization.ISerializable
    ///     
    /// Companion Files:
    ///     None
    /// </summary>
    [Serializable]
    public abstract class SpcfVersioningModuleException : SpcfArchitectureException
    {
        private const long serialVersionUID = 3474990878693189818L;
        /// <summary>
        /// Each concrete subclass returns its own enum entry; ErrorIdForDefiningType below depends
        /// on it.
        /// </summary>
        protected abstract SpcfVersioningErrorEnum SpcfVersionManagerError { get; }
        #region Constructors
        #region SpcfSerializable Constructors
        /// <summary>
        /// Deserialization constructor, kept so that derived exceptions can chain to it.
        /// </summary>
        public SpcfVersioningModuleException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion SpcfSerializable Constructors

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Passes no message, unlike the subclasses' parameterless constructors, which pass their
        /// cached default text.
        /// </summary>
        public SpcfVersioningModuleException()
            : base()
        {
        }

        public SpcfVersioningModuleException(String message)
            : base(message)
        {
        }

        public SpcfVersioningModuleException(String message, Exception e)
            : base(message, e)
        {
        }

        public SpcfVersioningModuleException(Exception e)
            : base(e)
        {
        }

        public SpcfVersioningModuleException(int applicationId, int architectureId, int moduleId)
            :
            base(applicationId, architectureId, moduleId)
        {
        }

        public SpcfVersioningModuleException(String message, int applicationId, int architectureId, int moduleId)
            : base(message, applicationId, architectureId, moduleId)
        {
        }

        public SpcfVersioningModuleException(String message, Exception e, int applicationId, int architectureId, int moduleId)
            : base(message, e, applicationId, architectureId, moduleId)
        {
        }

        public SpcfVersioningModuleException(Exception e, int applicationId, int architectureId, int moduleId)
            : base(e, applicationId, architectureId, moduleId)
        {
        }// End Constructor

        /// <summary>
        /// Called from subclass static constructors, so it catches every exception instead of
        /// letting one escape a type initializer. The result is either the resource text or a
        /// description of the failure, never a thrown error.
        /// </summary>
        public static String GetDefaultMessage(int messageId)
        {
            // The resource key is the decimal form of the id; for example, id 12 looks up the key
            // "12".
            String msgId = "" + messageId;
            String retVal = "";
            try
            {
                // Resolves the resource class name and its assembly, then reads the string; a
                // failure at any of these three steps ends in the catch below.
                String classFullName = SpcfPortabilityResolver.TranslateTypeFullName("com.intuit.jalrato.foundations.primary.versionManager.SpcfVersionManagerExceptionStrings");
                String asmName = SpcfClass.CreateAssemblyFullName("Intuit.Jalrato.Foundations.Primary.VersionManager", typeof(SpcfVersioningModuleException));
                SpcfResourceManager rm = SpcfResourceManager.CreateInstance(classFullName, asmName);
                retVal = rm.GetString(msgId);
            }
            catch (Exception e)
            {
                // The failure text includes the caught exception's message, so a broken resource
                // setup shows up in the exception message itself.
                retVal = "Could not retrieve exception message from SpcfVersionManagerExceptionStrings due to the following error:" + e.Message;
            }
            return retVal;
        }
        #endregion Constructors
        #region Property Overrides
        /// <summary>
        /// Error id reported to the base; it comes from the subclass's SpcfVersionManagerError
        /// entry.
        /// </summary>
        protected override int ErrorIdForDefiningType
        {
            get
            {
                return SpcfVersionManagerError.Id;
            }
        }

        /// <summary>
        /// Fixed for every exception in this hierarchy, so all of them report the VersionManager
        /// module.
        /// </summary>
        protected override SpcfArchitectureModuleEnum SpcfArchitectureModule
        {
            get
            {
                return SpcfArchitectureModuleEnum.VersionManager;
            }
        }
        #endregion Property Overrides
    }// End class SpcfVersioningModuleException
}// End namespace Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions
