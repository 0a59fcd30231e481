using System.IO;
using Sage.IO;

namespace Sage.StringUtility
{
    /// <summary>
    /// Writes buffered text to files.
    /// </summary>
    public static class StringFileUtils
    {
        /// <summary>
        /// Writes the text of a buffered writer to a file (its folder is created when missing).
        /// </summary>
        public static void SaveStringWriter(IBufferedStringWriter writer, string path)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);
            File.WriteAllText(path, writer.Text);
        }
    }
}
