using System;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// Thrown when a report cannot be found, loaded or printed.
    /// </summary>
    [Serializable]
    public class SageReportException : Exception
    {
        /// <summary>
        /// Creates the exception with a message.
        /// </summary>
        /// <param name="message">The text of the failure.</param>
        public SageReportException(string message)
            : base(message)
        {
        }
    }
}
