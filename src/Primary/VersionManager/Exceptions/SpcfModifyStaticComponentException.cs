/*
 * Raised by the version manager for the ModifyStaticComponent entry of SpcfVersioningErrorEnum,
 * with no instance state of its own. On first use of the type, a static constructor asks
 * GetDefaultMessage for that entry's text and caches it. Constructor overloads then either take
 * the caller's message or fall back to the cached one, and forward any inner exception and the
 * application, architecture and module ids to SpcfVersioningModuleException. The
 * SpcfVersionManagerError override supplies the entry whose Id the base reports as the defining
 * error id.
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
    public class SpcfModifyStaticComponentException : SpcfVersioningModuleException
    {
        private const long serialVersionUID = -4498518721070281085L;
        #region Constructors
        #region SpcfSerializable Constructors
        /// <summary>
        /// Serialization constructor required for a serializable exception; the base chain reads
        /// back all stored data.
        /// </summary>
        public SpcfModifyStaticComponentException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion SpcfSerializable Constructors

        /// <summary>
        /// Delegates entirely to the base, since this subclass has nothing extra to write.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
        private static String sMessage;
        /// <summary>
        /// Runs before the first instance is built, so every overload below that uses sMessage sees
        /// the looked-up text. If resource lookup fails, GetDefaultMessage returns an error
        /// description, and that text becomes the default message for every later instance.
        /// </summary>
        static SpcfModifyStaticComponentException()
        {
            sMessage = GetDefaultMessage(SpcfVersioningErrorEnum.ModifyStaticComponent.Id);
        }

        public SpcfModifyStaticComponentException()
            : base(sMessage)
        {
        }

        public SpcfModifyStaticComponentException(String message)
            : base(message)
        {
        }

        public SpcfModifyStaticComponentException(String message, Exception e)
            : base(message, e)
        {
        }

        public SpcfModifyStaticComponentException(Exception e)
            : base(sMessage, e)
        {
        }

        /// <summary>
        /// Supplies the cached default text together with the three ids, for callers that have ids
        /// but no message.
        /// </summary>
        public SpcfModifyStaticComponentException(int applicationId, int architectureId, int moduleId)
            :
            base(sMessage, applicationId, architectureId, moduleId)
        {
        }

        public SpcfModifyStaticComponentException(String message, int applicationId, int architectureId, int moduleId)
            : base(message, applicationId, architectureId, moduleId)
        {
        }

        public SpcfModifyStaticComponentException(String message, Exception e, int applicationId, int architectureId, int moduleId)
            : base(message, e, applicationId, architectureId, moduleId)
        {
        }

        /// <summary>
        /// This overload passes the inner exception and ids but not sMessage.
        /// </summary>
        public SpcfModifyStaticComponentException(Exception e, int applicationId, int architectureId, int moduleId)
            : base(e, applicationId, architectureId, moduleId)
        {
        }
        #endregion Constructors

        #region Property Overrides
        /// <summary>
        /// Picks the entry the base exposes through ErrorIdForDefiningType; changing it alone would
        /// leave the cached message pointing at a different entry.
        /// </summary>
        protected override SpcfVersioningErrorEnum SpcfVersionManagerError
        {
            get
            {
                return SpcfVersioningErrorEnum.ModifyStaticComponent;
            }
        }
        #endregion Property Overrides
    }// End class SpcfModifyStaticComponentException
}// End namespace Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions
