using System;
using System.Runtime.Serialization;

namespace VelraZo.AatrixIntegration
{
    /// <summary>
    /// Thrown with an empty message to stop a task quietly after the user has been told or has
    /// chosen to cancel.
    /// </summary>
    [Serializable]
    public class AatrixErrorException : Exception
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public AatrixErrorException()
        {
        }
        /// <summary>
        /// Creates an instance with the saved error message
        /// </summary>
        public AatrixErrorException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the inner exception so the cause is kept along with the message.
        /// </summary>
        public AatrixErrorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// required for serialization
        /// </summary>
        protected AatrixErrorException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
}
