/*
 * Reports, within the version manager, the MissingComponent error from SpcfVersioningErrorEnum,
 * carrying no fields beyond those of SpcfVersioningModuleException. Its default message is
 * resolved once, in the static constructor, by the shared GetDefaultMessage helper and kept in
 * sMessage. Overloads that get no message of their own pass sMessage to the base, and the
 * application, architecture and module ids are simply handed through. The error id comes from the
 * SpcfVersionManagerError override, which the base turns into ErrorIdForDefiningType.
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
    public class SpcfMissingComponentException : SpcfVersioningModuleException
    {
        private const long serialVersionUID = 7108006121446525201L;
        #region Constructors
        #region SpcfSerializable Constructors
        /// <summary>
        /// Used when the exception is deserialized; the base classes restore every stored value.
        /// </summary>
        public SpcfMissingComponentException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion SpcfSerializable Constructors

        /// <summary>
        /// Nothing is added to info here because the class declares no instance fields.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
        private static String sMessage;
        /// <summary>
        /// The type is initialized before any instance constructor runs, which guarantees sMessage
        /// is filled before base(sMessage) reads it. The lookup happens only once per type, so
        /// later changes to the resources are not picked up.
        /// </summary>
        static SpcfMissingComponentException()
        {
            sMessage = GetDefaultMessage(SpcfVersioningErrorEnum.MissingComponent.Id);
        }

        public SpcfMissingComponentException()
            : base(sMessage)
        {
        }

        public SpcfMissingComponentException(String message)
            : base(message)
        {
        }

        public SpcfMissingComponentException(String message, Exception e)
            : base(message, e)
        {
        }

        /// <summary>
        /// Keeps the caller's inner exception but supplies the MissingComponent default text as the
        /// message.
        /// </summary>
        public SpcfMissingComponentException(Exception e)
            : base(sMessage, e)
        {
        }

        public SpcfMissingComponentException(int applicationId, int architectureId, int moduleId)
            :
            base(sMessage, applicationId, architectureId, moduleId)
        {
        }

        public SpcfMissingComponentException(String message, int applicationId, int architectureId, int moduleId)
            : base(message, applicationId, architectureId, moduleId)
        {
        }

        public SpcfMissingComponentException(String message, Exception e, int applicationId, int architectureId, int moduleId)
            : base(message, e, applicationId, architectureId, moduleId)
        {
        }

        /// <summary>
        /// No default message is supplied on this path; only the inner exception and ids go to the
        /// base.
        /// </summary>
        public SpcfMissingComponentException(Exception e, int applicationId, int architectureId, int moduleId)
            : base(e, applicationId, architectureId, moduleId)
        {
        }
        #endregion Constructors

        #region Property Overrides
        /// <summary>
        /// Read by the base's ErrorIdForDefiningType; keep it on the same entry that feeds
        /// sMessage.
        /// </summary>
        protected override SpcfVersioningErrorEnum SpcfVersionManagerError
        {
            get
            {
                return SpcfVersioningErrorEnum.MissingComponent;
            }
        }
        #endregion Property Overrides
    }// End class SpcfMissingComponentException
}// End namespace Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions
