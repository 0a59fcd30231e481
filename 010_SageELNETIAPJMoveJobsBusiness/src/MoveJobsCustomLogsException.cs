/*
 * A plain exception class whose constructors all hand their arguments straight to Exception, so it
 * differs from it only by type.
 */
using System;
using System.Runtime.Serialization;

namespace Sage.ELNETIA.PJMoveJobsBusiness
{
    [Serializable]
    public class MoveJobsCustomLogsException : Exception
    {
        #region MoveJobsCustomLogsException constructor
        public MoveJobsCustomLogsException() : base() { }

        public MoveJobsCustomLogsException(string message) : base(message) { }

        public MoveJobsCustomLogsException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Lets a serialized instance be restored, with its message and Data carried by the base
        /// class.
        /// </summary>
        protected MoveJobsCustomLogsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
}
