namespace VelreLor.AccountingCore
{
    /// <summary>
    /// A message about an entry: its text, a code naming the case and how serious it is.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// How serious a message is.
        /// </summary>
        public enum MessageLevelEnum
        {
            /// <summary>For information.</summary>
            Information,
            /// <summary>For information (short name).</summary>
            Info = Information,
            /// <summary>For information, nothing was changed.</summary>
            Informational,
            /// <summary>Advice; the entry goes on.</summary>
            Advisory,
            /// <summary>A warning; the entry goes on.</summary>
            Warning,
            /// <summary>An error; the entry stops.</summary>
            Error
        }

        /// <summary>
        /// Creates a message with its text, code and level.
        /// </summary>
        public Message(string text, string code, MessageLevelEnum level)
        {
            Text = text;
            Code = code;
            Level = level;
        }

        /// <summary>The text of the message.</summary>
        public string Text { get; }

        /// <summary>The code naming the case.</summary>
        public string Code { get; }

        /// <summary>How serious the message is.</summary>
        public MessageLevelEnum Level { get; }

        /// <summary>Returns the text.</summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
