using System;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// Thrown when a record was changed or locked by someone else since it was read.
    /// </summary>
    [Serializable]
    public class ConcurrencyException : Exception
    {
        /// <summary>
        /// Creates the exception with a message.
        /// </summary>
        /// <param name="message">The text of the failure.</param>
        public ConcurrencyException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates the exception with a message and the exception that caused it.
        /// </summary>
        /// <param name="message">The text of the failure.</param>
        /// <param name="innerException">The cause.</param>
        public ConcurrencyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
