using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// Thrown when a request or an entity fails the rules of a service.
    /// </summary>
    [Serializable]
    public class ValidationException : Exception
    {
        /// <summary>
        /// Creates the exception with a message.
        /// </summary>
        /// <param name="message">The text of the failure.</param>
        public ValidationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates the exception with a message and the exception that caused it.
        /// </summary>
        /// <param name="message">The text of the failure.</param>
        /// <param name="innerException">The cause.</param>
        public ValidationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Creates the exception for one error; the message is the error when no message is given.
        /// </summary>
        /// <param name="message">The text of the failure, or empty.</param>
        /// <param name="source">The object or service that failed, or empty.</param>
        /// <param name="error">The error.</param>
        public ValidationException(string message, string source, string error)
            : this(message, source, new[] { error })
        {
        }

        /// <summary>
        /// Creates the exception for a list of errors; the message is the errors, one a line, when no message is given.
        /// </summary>
        /// <param name="message">The text of the failure, or empty.</param>
        /// <param name="source">The object or service that failed, or empty.</param>
        /// <param name="errors">The errors.</param>
        public ValidationException(string message, string source, IEnumerable<string> errors)
            : base(Compose(message, errors))
        {
            if (!string.IsNullOrEmpty(source))
            {
                Source = source;
            }
        }

        /// <summary>
        /// Creates the exception for a list of validation messages.
        /// </summary>
        /// <param name="message">The text of the failure, or empty.</param>
        /// <param name="messages">The validation messages.</param>
        public ValidationException(string message, IEnumerable<ValidationMessage> messages)
            : base(Compose(message, messages?.Select(m => m?.ToString())))
        {
        }

        /// <summary>
        /// The weight of a validation failure.
        /// </summary>
        public enum Severity
        {
            /// <summary>
            /// A failure that stops the request at once.
            /// </summary>
            Critical = 1,

            /// <summary>
            /// A failure of the request.
            /// </summary>
            Error = 2,

            /// <summary>
            /// A failure of a major field.
            /// </summary>
            Major = 3,

            /// <summary>
            /// A warning.
            /// </summary>
            Warning = 4
        }

        /// <summary>
        /// The message when one is given, else the errors, one a line.
        /// </summary>
        internal static string Compose(string message, IEnumerable<string> errors)
        {
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }

            return errors == null ? string.Empty : string.Join(Environment.NewLine, errors.Where(e => !string.IsNullOrEmpty(e)));
        }
    }
}
