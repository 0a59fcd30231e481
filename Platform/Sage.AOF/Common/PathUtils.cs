using System;
using System.IO;

namespace Sage.IO
{
    /// <summary>
    /// Helpers for folder paths.
    /// </summary>
    public static class PathUtils
    {
        /// <summary>
        /// Copies a folder with its files and subfolders; existing files are replaced only when overwrite is set.
        /// </summary>
        public static void CopyDirectory(string source, string destination, bool overwrite)
        {
            Directory.CreateDirectory(destination);
            foreach (string file in Directory.GetFiles(source))
            {
                string target = Path.Combine(destination, Path.GetFileName(file));
                if (overwrite || !File.Exists(target))
                {
                    File.Copy(file, target, overwrite);
                }
            }

            foreach (string folder in Directory.GetDirectories(source))
            {
                CopyDirectory(folder, Path.Combine(destination, Path.GetFileName(folder)), overwrite);
            }
        }

        /// <summary>
        /// Adds a directory separator to the end of the path when it has none.
        /// </summary>
        public static void AddTrailingSeparator(ref string path)
        {
            if (!string.IsNullOrEmpty(path) && !EndsWithSeparator(path))
            {
                path += Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// True when the text is a rooted path without invalid characters.
        /// </summary>
        public static bool IsPath(string path)
        {
            if (string.IsNullOrEmpty(path) || path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return false;
            }

            return Path.IsPathRooted(path);
        }

        /// <summary>
        /// True when the path is a UNC path (\\server\share).
        /// </summary>
        public static bool IsPathUNC(string path)
        {
            return !string.IsNullOrEmpty(path) && path.StartsWith(@"\\", StringComparison.Ordinal);
        }

        /// <summary>
        /// True when both paths name the same folder or file, ignoring a trailing separator.
        /// </summary>
        public static bool ArePathsSame(string first, string second)
        {
            if (first == null || second == null)
            {
                return first == second;
            }

            string a = Path.GetFullPath(first).TrimEnd('\\', '/');
            string b = Path.GetFullPath(second).TrimEnd('\\', '/');
            StringComparison comparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return string.Equals(a, b, comparison);
        }

        private static bool EndsWithSeparator(string path)
        {
            char last = path[path.Length - 1];
            return last == '\\' || last == '/';
        }
    }
}

namespace Sage.Xml
{
    /// <summary>
    /// Escapes text for use inside XML attributes and elements.
    /// </summary>
    public static class XmlStringEscape
    {
        /// <summary>
        /// Replaces the five XML special characters with their entities.
        /// </summary>
        public static string Escape(string text)
        {
            return text == null ? null : System.Security.SecurityElement.Escape(text);
        }
    }
}
