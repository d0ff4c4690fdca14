/*
 * Signals that the version manager is used before it has been configured, using the NotConfigured
 * entry of SpcfVersioningErrorEnum. Like its sibling exceptions, it holds no fields of its own.
 * The static constructor caches the entry's default text through GetDefaultMessage, and the
 * constructors choose between that text and a caller-supplied message. The inner exception and the
 * application, architecture and module ids are forwarded unchanged to
 * SpcfVersioningModuleException. The SpcfVersionManagerError override identifies the entry whose
 * Id the base reports.
 */
using System;
using Intuit.Jalrato.Foundations.Portability.Reflect;
using System.Runtime.Serialization;
using Intuit.Jalrato.Foundations.Portability;
using Intuit.Jalrato.Foundations.Portability.Resources;

namespace Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions
{
    /// <summary>
    /// Inheritance Diagram:
    ///     SpcfVersioningModuleException
    ///         SpcfVersionManagerNotConfiguredException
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
    public class SpcfVersionManagerNotConfiguredException : SpcfVersioningModuleException
    {
        private const long serialVersionUID = 1480623021552624516L;
        #region Constructors
        #region SpcfSerializable Constructors
        /// <summary>
        /// Restores a serialized instance; the state is held and read by the base classes.
        /// </summary>
        public SpcfVersionManagerNotConfiguredException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion SpcfSerializable Constructors

        /// <summary>
        /// No local fields exist, so the base's write is complete.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        private static String sMessage;
        /// <summary>
        /// The runtime runs this once before the first instance constructor, so sMessage is ready
        /// for the overloads that pass it on. A lookup failure produces a descriptive fallback
        /// string instead of an exception, and that string stays cached.
        /// </summary>
        static SpcfVersionManagerNotConfiguredException()
        {
            sMessage = GetDefaultMessage(SpcfVersioningErrorEnum.NotConfigured.Id);
        }
        /// <summary>
        /// Default case: message text comes from the resource entry for NotConfigured.
        /// </summary>
        public SpcfVersionManagerNotConfiguredException()
            : base(sMessage)
        {
        }

        public SpcfVersionManagerNotConfiguredException(String message)
            : base(message)
        {
        }

        public SpcfVersionManagerNotConfiguredException(String message, Exception e)
            : base(message, e)
        {
        }

        public SpcfVersionManagerNotConfiguredException(Exception e)
            : base(sMessage, e)
        {
        }

        public SpcfVersionManagerNotConfiguredException(int applicationId, int architectureId, int moduleId)
            :
            base(sMessage, applicationId, architectureId, moduleId)
        {
        }

        public SpcfVersionManagerNotConfiguredException(String message, int applicationId, int architectureId, int moduleId)
            : base(message, applicationId, architectureId, moduleId)
        {
        }

        public SpcfVersionManagerNotConfiguredException(String message, Exception e, int applicationId, int architectureId, int moduleId)
            : base(message, e, applicationId, architectureId, moduleId)
        {
        }

        /// <summary>
        /// Only the inner exception and ids reach the base here; the cached default text is not
        /// used.
        /// </summary>
        public SpcfVersionManagerNotConfiguredException(Exception e, int applicationId, int architectureId, int moduleId)
            : base(e, applicationId, architectureId, moduleId)
        {
        }
        #endregion Constructors

        #region Property Overrides
        /// <summary>
        /// Keep this entry in step with the one passed to GetDefaultMessage above, since one
        /// supplies the id and the other the text.
        /// </summary>
        protected override SpcfVersioningErrorEnum SpcfVersionManagerError
        {
            get
            {
                return SpcfVersioningErrorEnum.NotConfigured;
            }
        }
        #endregion Property Overrides
    }// End class SpcfVersionManagerNotConfiguredException
}// End namespace Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions
