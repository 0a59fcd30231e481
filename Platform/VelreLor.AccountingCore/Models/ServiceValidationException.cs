using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// Thrown by a service when a request fails its rules; carries a code and details for the caller.
    /// </summary>
    [Serializable]
    public class ServiceValidationException : Exception
    {
        /// <summary>
        /// Creates the exception with a message and a code.
        /// </summary>
        /// <param name="message">The text of the failure.</param>
        /// <param name="code">The code of the failure.</param>
        public ServiceValidationException(string message, int code)
            : base(message)
        {
            Code = code;
        }

        /// <summary>
        /// Creates the exception with a message and a code given as an enum value.
        /// </summary>
        /// <param name="message">The text of the failure.</param>
        /// <param name="code">The code of the failure.</param>
        public ServiceValidationException(string message, Enum code)
            : this(message, Convert.ToInt32(code))
        {
        }

        /// <summary>
        /// Creates the exception for one error, with no code.
        /// </summary>
        /// <param name="message">The text of the failure, or empty.</param>
        /// <param name="source">The object or service that failed, or empty.</param>
        /// <param name="error">The error.</param>
        public ServiceValidationException(string message, string source, string error)
            : this(message, source, new[] { error }, 0)
        {
        }

        /// <summary>
        /// Creates the exception for a list of errors, with no code.
        /// </summary>
        /// <param name="message">The text of the failure, or empty.</param>
        /// <param name="source">The object or service that failed, or empty.</param>
        /// <param name="errors">The errors.</param>
        public ServiceValidationException(string message, string source, IEnumerable<string> errors)
            : this(message, source, errors, 0)
        {
        }

        /// <summary>
        /// Creates the exception for one error and a code.
        /// </summary>
        /// <param name="message">The text of the failure, or empty.</param>
        /// <param name="source">The object or service that failed, or empty.</param>
        /// <param name="error">The error.</param>
        /// <param name="code">The code of the failure.</param>
        public ServiceValidationException(string message, string source, string error, int code)
            : this(message, source, new[] { error }, code)
        {
        }

        /// <summary>
        /// Creates the exception for one error and a code given as an enum value.
        /// </summary>
        /// <param name="message">The text of the failure, or empty.</param>
        /// <param name="source">The object or service that failed, or empty.</param>
        /// <param name="error">The error.</param>
        /// <param name="code">The code of the failure.</param>
        public ServiceValidationException(string message, string source, string error, Enum code)
            : this(message, source, new[] { error }, Convert.ToInt32(code))
        {
        }

        /// <summary>
        /// Creates the exception for a list of errors and a code given as an enum value.
        /// </summary>
        /// <param name="message">The text of the failure, or empty.</param>
        /// <param name="source">The object or service that failed, or empty.</param>
        /// <param name="errors">The errors.</param>
        /// <param name="code">The code of the failure.</param>
        public ServiceValidationException(string message, string source, IEnumerable<string> errors, Enum code)
            : this(message, source, errors, Convert.ToInt32(code))
        {
        }

        /// <summary>
        /// Creates the exception for a list of errors and a code; the message is the errors, one a line, when no message is given.
        /// </summary>
        /// <param name="message">The text of the failure, or empty.</param>
        /// <param name="source">The object or service that failed, or empty.</param>
        /// <param name="errors">The errors.</param>
        /// <param name="code">The code of the failure.</param>
        public ServiceValidationException(string message, string source, IEnumerable<string> errors, int code)
            : base(ValidationException.Compose(message, errors))
        {
            if (!string.IsNullOrEmpty(source))
            {
                Source = source;
            }

            Code = code;
        }

        /// <summary>
        /// The kind of a failure, used as its code.
        /// </summary>
        public enum ValidationType
        {
            /// <summary>
            /// The data of the request is not valid.
            /// </summary>
            Data = 1,

            /// <summary>
            /// The record was changed by someone else since it was read.
            /// </summary>
            Concurrency = 2
        }

        /// <summary>
        /// Gets the code of the failure.
        /// </summary>
        public int Code { get; }

        /// <summary>
        /// Gets the details of the failure (record key, time stamps, tasks) by name.
        /// </summary>
        public IDictionary<string, object> ErrorInfo { get; } = new Dictionary<string, object>();
    }
}
