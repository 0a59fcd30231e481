using System;
using System.IO;
using Sage.ComCallableWrappers;

namespace Sage.EstUserAccountControl.PathChecker
{
    /// <summary>
    /// Checks the folders the estimating program keeps its data in.
    /// </summary>
    public static class EstimatingPathChecker
    {
        /// <summary>
        /// True when the folder passes every check of the options: Local (a rooted path that is no network
        /// share) and UserData (an existing folder that is not read-only).
        /// </summary>
        public static bool CheckPath(string path, PathCheckOptions options)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            if ((options.Options & PathCheckFlags.Local) != 0)
            {
                if (!Path.IsPathRooted(path) || path.StartsWith(@"\\", StringComparison.Ordinal) || path.StartsWith("//", StringComparison.Ordinal))
                {
                    return false;
                }
            }

            if ((options.Options & PathCheckFlags.UserData) != 0)
            {
                DirectoryInfo folder = new DirectoryInfo(path);
                if (!folder.Exists || (folder.Attributes & FileAttributes.ReadOnly) != 0)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
