using System;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// Thrown when the current user may not do what was asked.
    /// </summary>
    [Serializable]
    public class AuthorizationException : Exception
    {
        /// <summary>
        /// Creates the exception with a message.
        /// </summary>
        /// <param name="message">The text of the failure.</param>
        public AuthorizationException(string message)
            : base(message)
        {
        }
    }
}
