// Stand-in for the third-party WPF control suite's date picker event data (the commercial suite cannot be had):
// what a date picker hands its ParseDateTimeValue handler.
using System;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// The text a date picker asks its handler to parse, and the handler's result.
    /// </summary>
    public class ParseDateTimeEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event data for the text.
        /// </summary>
        public ParseDateTimeEventArgs(string textToParse)
        {
            TextToParse = textToParse;
        }

        /// <summary>The text typed into the picker.</summary>
        public string TextToParse { get; private set; }

        /// <summary>The date the handler parsed (null for none).</summary>
        public DateTime? Result { get; set; }

        /// <summary>True when the handler parsed the text.</summary>
        public bool IsParsingSuccessful { get; set; }
    }
}
