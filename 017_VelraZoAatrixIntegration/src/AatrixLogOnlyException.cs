using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace VelraZo.AatrixIntegration {

    /// <summary>
    /// Use the Exception type only in cases where an issue has already been logged.
    /// Logging a general exception when an issue has already been logged adds noise and ambiguity to the logs.
    /// </summary>
    [Serializable]
    public class AatrixLogOnlyException : Exception
    {
        /// <summary>
        /// Thrown only after the issue is logged, so handlers should not log it again.
        /// </summary>
        public AatrixLogOnlyException()
        {
        }

        public AatrixLogOnlyException(string message)
            : base(message)
        {
        }

        public AatrixLogOnlyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Needed for deserialization across boundaries, as Serializable exceptions require.
        /// </summary>
        protected AatrixLogOnlyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
}
