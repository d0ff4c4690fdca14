/*
 * Represents a version-manager failure reported under the InvalidComponentKeyFile entry of
 * SpcfVersioningErrorEnum, and adds no state of its own. A static constructor fetches that entry's
 * default text once through GetDefaultMessage. Each overload without a message argument passes
 * that cached text up the chain, except the Exception-plus-ids one. The SpcfVersionManagerError
 * override gives the base the same enum entry, and the base's ErrorIdForDefiningType reads its Id,
 * so the default message and the reported error id come from one place.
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
    ///         SpcfInvalidComponentKeyFileException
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
    public class SpcfInvalidComponentKeyFileException : SpcfVersioningModuleException
    {
        private const long serialVersionUID = -7971681949209436329L;
        #region Constructors
        #region SpcfSerializable Constructors
        /// <summary>
        /// Deserialization constructor; all stored state lives in the base classes, so forwarding
        /// info and context rebuilds the whole exception.
        /// </summary>
        public SpcfInvalidComponentKeyFileException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion SpcfSerializable Constructors

        /// <summary>
        /// This class adds no fields, so the base writes everything the deserialization constructor
        /// reads back.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        private static String sMessage;
        /// <summary>
        /// Runs once, before the first constructor of this type executes, so sMessage is already
        /// set when an overload passes it to base. A failed resource lookup does not throw here,
        /// because GetDefaultMessage returns an explanatory text instead, and that text becomes the
        /// cached default.
        /// </summary>
        static SpcfInvalidComponentKeyFileException()
        {
            sMessage = GetDefaultMessage(SpcfVersioningErrorEnum.InvalidComponentKeyFile.Id);
        }
        public SpcfInvalidComponentKeyFileException()
            : base(sMessage)
        {
        }

        public SpcfInvalidComponentKeyFileException(String message)
            : base(message)
        {
        }

        public SpcfInvalidComponentKeyFileException(String message, Exception e)
            : base(message, e)
        {
        }

        public SpcfInvalidComponentKeyFileException(Exception e)
            : base(sMessage, e)
        {
        }

        public SpcfInvalidComponentKeyFileException(int applicationId, int architectureId, int moduleId)
            :
            base(sMessage, applicationId, architectureId, moduleId)
        {
        }

        public SpcfInvalidComponentKeyFileException(String message, int applicationId, int architectureId, int moduleId)
            : base(message, applicationId, architectureId, moduleId)
        {
        }

        public SpcfInvalidComponentKeyFileException(String message, Exception e, int applicationId, int architectureId, int moduleId)
            : base(message, e, applicationId, architectureId, moduleId)
        {
        }

        /// <summary>
        /// Unlike the Exception-only overload, this one passes no sMessage to the base.
        /// </summary>
        public SpcfInvalidComponentKeyFileException(Exception e, int applicationId, int architectureId, int moduleId)
            : base(e, applicationId, architectureId, moduleId)
        {
        }
        #endregion Constructors

        #region Property Overrides
        /// <summary>
        /// Must name the same enum entry as the static constructor, or the error id and the default
        /// message would disagree.
        /// </summary>
        protected override SpcfVersioningErrorEnum SpcfVersionManagerError
        {
            get
            {
                return SpcfVersioningErrorEnum.InvalidComponentKeyFile;
            }
        }
        #endregion Property Overrides
    }// End class SpcfInvalidComponentKeyFileException
}// End namespace Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions
