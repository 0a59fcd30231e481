using System;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// Thrown when a record asked for does not exist.
    /// </summary>
    [Serializable]
    public class ItemNotFoundException : Exception
    {
        /// <summary>
        /// Creates the exception with a message.
        /// </summary>
        /// <param name="message">The text of the failure.</param>
        public ItemNotFoundException(string message)
            : base(message)
        {
        }
    }
}
