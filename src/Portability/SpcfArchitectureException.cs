using System;
using System.Runtime.Serialization;

namespace Intuit.Jalrato.Foundations.Portability
{
    /// <summary>
    /// Root of the architecture exceptions. Each module's exceptions name the module they
    /// belong to and the error id of their defining type; an exception may also carry the
    /// application, architecture and module identifiers it was raised with.
    /// </summary>
    [Serializable]
    public abstract class SpcfArchitectureException : Exception
    {
        private int mApplicationId;
        private int mArchitectureId;
        private int mModuleId;

        #region Constructors
        #region SpcfSerializable Constructors
        /// <summary>
        /// Rebuilds the exception, with its identifiers, from serialized data.
        /// </summary>
        protected SpcfArchitectureException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            mApplicationId = info.GetInt32("ApplicationId");
            mArchitectureId = info.GetInt32("ArchitectureId");
            mModuleId = info.GetInt32("ModuleId");
        }
        #endregion SpcfSerializable Constructors

        /// <summary>
        /// Writes the base data and the identifiers.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ApplicationId", mApplicationId);
            info.AddValue("ArchitectureId", mArchitectureId);
            info.AddValue("ModuleId", mModuleId);
        }

        protected SpcfArchitectureException()
            : base()
        {
        }

        protected SpcfArchitectureException(String message)
            : base(message)
        {
        }

        protected SpcfArchitectureException(String message, Exception e)
            : base(message, e)
        {
        }

        protected SpcfArchitectureException(Exception e)
            : base(e?.Message, e)
        {
        }

        protected SpcfArchitectureException(int applicationId, int architectureId, int moduleId)
            : this(null, null, applicationId, architectureId, moduleId)
        {
        }

        protected SpcfArchitectureException(String message, int applicationId, int architectureId, int moduleId)
            : this(message, null, applicationId, architectureId, moduleId)
        {
        }

        protected SpcfArchitectureException(String message, Exception e, int applicationId, int architectureId, int moduleId)
            : base(message, e)
        {
            mApplicationId = applicationId;
            mArchitectureId = architectureId;
            mModuleId = moduleId;
        }

        protected SpcfArchitectureException(Exception e, int applicationId, int architectureId, int moduleId)
            : this(e?.Message, e, applicationId, architectureId, moduleId)
        {
        }
        #endregion Constructors

        #region Abstract Properties
        /// <summary>
        /// The error id of the concrete exception type.
        /// </summary>
        protected abstract int ErrorIdForDefiningType { get; }

        /// <summary>
        /// The architecture module the exception belongs to.
        /// </summary>
        protected abstract SpcfArchitectureModuleEnum SpcfArchitectureModule { get; }
        #endregion Abstract Properties
    }// End class SpcfArchitectureException
}// End namespace Intuit.Jalrato.Foundations.Portability
