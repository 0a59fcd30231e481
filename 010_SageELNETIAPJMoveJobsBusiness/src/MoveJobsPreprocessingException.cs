/*
 * A plain exception type with the standard message, inner-exception and serialization
 * constructors, each forwarding to Exception without storing anything extra.
 */
using System;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.PJMoveJobsBusiness
{
    [Serializable]
    public class MoveJobsPreprocessingException : Exception
    {
        #region MoveJobsPreprocessingException creator
        public MoveJobsPreprocessingException() : base() { }

        public MoveJobsPreprocessingException(string message) : base(message) { }

        public MoveJobsPreprocessingException(string message, Exception innerException)
            : base(message, innerException) { }

        /// <summary>
        /// Needed so the type can be rebuilt from serialized data, with the base class restoring
        /// Message and Data.
        /// </summary>
        protected MoveJobsPreprocessingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
}
