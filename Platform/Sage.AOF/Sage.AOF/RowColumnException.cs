using System;
using System.Data;

namespace Sage.AOF
{
    /// <summary>
    /// A rule broken by a value of a row's column, with how the task shows it (a stop, an error, or a warning).
    /// </summary>
    [Serializable]
    public class RowColumnException : Exception
    {
        /// <summary>How the message is shown.</summary>
        public enum MessageType
        {
            /// <summary>Stops the change.</summary>
            Stop,
            /// <summary>An error the user corrects.</summary>
            Error,
            /// <summary>An error with no correction offered.</summary>
            ErrorWithoutCorrection,
            /// <summary>A warning.</summary>
            ckWarning,
        }

        /// <summary>Creates the exception for a row's column (the row may be null).</summary>
        public RowColumnException(DataRow row, string columnName, string message, DataRowAction action, MessageType messageType)
            : base(message)
        {
            Row = row;
            ColumnName = columnName;
            Action = action;
            Type = messageType;
        }

        /// <summary>The row.</summary>
        public DataRow Row { get; private set; }

        /// <summary>The column.</summary>
        public string ColumnName { get; private set; }

        /// <summary>The change that broke the rule.</summary>
        public DataRowAction Action { get; private set; }

        /// <summary>How the message is shown.</summary>
        public MessageType Type { get; private set; }
    }
}
