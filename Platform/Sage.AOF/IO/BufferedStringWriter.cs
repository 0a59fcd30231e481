using System;
using System.Text;

namespace Sage.IO
{
    /// <summary>
    /// Keeps the written lines in memory.
    /// </summary>
    public class BufferedStringWriter : IBufferedStringWriter
    {
        private readonly StringBuilder _buffer = new StringBuilder();

        /// <inheritdoc/>
        public void WriteLine(string text)
        {
            _buffer.Append(text).Append(Environment.NewLine);
        }

        /// <inheritdoc/>
        public string Text
        {
            get { return _buffer.ToString(); }
        }
    }
}
