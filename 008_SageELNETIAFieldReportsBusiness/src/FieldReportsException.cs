/*
 * Defines four serializable exception types that callers of the field report save path can catch
 * separately: a failed save, a save blocked by outside conditions, a wrapped JCT error that
 * carries a help topic, and a failed validation of custom payroll fields. Each constructor only
 * forwards its arguments to Exception, so message and inner exception behave as they do for any
 * other exception.
 */
using System;
using System.Runtime.Serialization;
namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// Exception used when a Field Report Save fails
    /// </summary>
    [Serializable()]
    public class FieldReportSaveException : Exception
    {
        public FieldReportSaveException()
            : base()
        {
        }
        public FieldReportSaveException(string message)
            : base(message)
        {
        }
        public FieldReportSaveException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        /// <summary>
        /// Deserialization constructor of the Serializable pattern; the runtime calls it to rebuild
        /// the exception from SerializationInfo.
        /// </summary>
        protected FieldReportSaveException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Exception used when a Save is not allowed due to conditions
    /// external to the Field Reports task
    /// </summary>
    [Serializable()]
    public class FieldReportSaveNotAllowedException : Exception
    {
        public FieldReportSaveNotAllowedException()
            : base()
        {
        }
        public FieldReportSaveNotAllowedException(string message)
            : base(message)
        {
        }
        public FieldReportSaveNotAllowedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        protected FieldReportSaveNotAllowedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Exception used when a JCT exception is caught.
    /// </summary>
    [Serializable()]
    public class FieldReportJCTException : Exception
    {
        /// <summary>
        /// Help topic to show with the message; only the (message, helpTopic) constructor sets it,
        /// so it stays null after any other constructor.
        /// </summary>
        public string HelpTopic;

        public FieldReportJCTException()
            : base()
        {
        }
        public FieldReportJCTException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Lets the catch site pass a help topic along with the message, matching the HelpTopic
        /// that FieldReportJCTEventArgs carries.
        /// </summary>
        public FieldReportJCTException(string message, string helpTopic)
           : base(message)
        {
            this.HelpTopic = helpTopic;
        }
        public FieldReportJCTException(string message, Exception innerException)
            : base(message, innerException)
        {
        }                
        protected FieldReportJCTException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Exception used when custom payroll fields fail validation
    /// </summary>
    [Serializable()]
    public class FieldReportPayrollDataValidationException : Exception
    {
        public FieldReportPayrollDataValidationException()
            : base()
        {
        }
        public FieldReportPayrollDataValidationException(string message)
            : base(message)
        {
        }
        public FieldReportPayrollDataValidationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        protected FieldReportPayrollDataValidationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
