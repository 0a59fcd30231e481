namespace Sage.IO
{
    /// <summary>
    /// A writer that keeps its lines in memory until they are saved.
    /// </summary>
    public interface IBufferedStringWriter
    {
        /// <summary>Adds a line.</summary>
        void WriteLine(string text);

        /// <summary>The text written so far.</summary>
        string Text { get; }
    }
}
