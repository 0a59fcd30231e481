/*
 * An exception type that adds no state of its own: it only passes a message, an optional inner
 * exception or serialized data through to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.PJMoveJobsBusiness
{
    [Serializable]
    public class MoveJobsCustomFieldsException : Exception
    {
        #region MoveJobsCustomFieldsException creator
        public MoveJobsCustomFieldsException() : base() { }

        public MoveJobsCustomFieldsException(string message) : base(message) { }

        public MoveJobsCustomFieldsException(string message, Exception innerException)
            : base(message, innerException) { }

        /// <summary>
        /// Rebuilds the base Exception state, such as Message and Data, when a serialized instance
        /// is read back; formatter-based deserialization looks for this constructor.
        /// </summary>
        protected MoveJobsCustomFieldsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
}
