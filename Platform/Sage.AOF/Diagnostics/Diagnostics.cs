using System;
using System.Diagnostics;

namespace Sage.Diagnostics
{
    /// <summary>
    /// The kinds of message the event logger writes.
    /// </summary>
    public enum MessageType
    {
        /// <summary>An error.</summary>
        Error,
        /// <summary>An error the user cannot correct.</summary>
        ErrorWithoutCorrection,
        /// <summary>An error that ends the program.</summary>
        FatalError,
        /// <summary>A stop.</summary>
        Stop,
        /// <summary>A warning.</summary>
        Warning,
        /// <summary>A warning the user may confirm.</summary>
        ckWarning,
    }

    /// <summary>
    /// Checks of the arguments a method is given.
    /// </summary>
    public static class ArgumentValidator
    {
        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> when the value is null.
        /// </summary>
        public static void ValidateNonNullReference(object value, string name, string method)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name, "A value is required for " + name + " in " + method + ".");
            }
        }

        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> when the string is null, <see cref="ArgumentException"/> when it is empty.
        /// </summary>
        public static void ValidateNonEmptyString(string value, string name, string method)
        {
            ValidateNonNullReference(value, name, method);
            if (value.Length == 0)
            {
                throw new ArgumentException("A non-empty string is required for " + name + " in " + method + ".", name);
            }
        }

        /// <summary>
        /// Throws <see cref="ArgumentException"/> when the value is not an instance of the type.
        /// </summary>
        public static void ValidateIsInstanceOfType(object value, string name, string method, Type type)
        {
            ValidateNonNullReference(value, name, method);
            if (!type.IsInstanceOfType(value))
            {
                throw new ArgumentException(name + " in " + method + " must be a " + type.FullName + ".", name);
            }
        }
    }

    /// <summary>
    /// Writes messages to the system event log.
    /// </summary>
    public static class EventLogger
    {
        /// <summary>
        /// Writes a message of the given type under the given source.
        /// </summary>
        public static void WriteMessage(string source, string message, MessageType type)
        {
            EventLogEntryType entryType = type == MessageType.Warning || type == MessageType.ckWarning
                ? EventLogEntryType.Warning
                : EventLogEntryType.Error;
            Trace.WriteLine(source + ": " + message, type.ToString());
            try
            {
                EventLog.WriteEntry(source, message, entryType);
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is System.Security.SecurityException || ex is ArgumentException || ex is NotSupportedException)
            {
                // No event log the process may write to: the trace line above keeps the message.
            }
        }

        /// <summary>
        /// Writes a message of the given type; to the event log too when <paramref name="writeToEventLog"/> is true,
        /// else to the trace only.
        /// </summary>
        public static void WriteMessage(string source, string message, MessageType type, bool writeToEventLog)
        {
            if (writeToEventLog)
            {
                WriteMessage(source, message, type);
            }
            else
            {
                Trace.WriteLine(source + ": " + message, type.ToString());
            }
        }
    }

    /// <summary>
    /// Trace output for diagnostics.
    /// </summary>
    public static class InfoTrace
    {
        /// <summary>
        /// Writes a line to the trace listeners, prefixed with the sender's type.
        /// </summary>
        public static void WriteLine(object sender, string message)
        {
            Trace.WriteLine(message, sender == null ? null : sender.GetType().FullName);
        }
    }
}
