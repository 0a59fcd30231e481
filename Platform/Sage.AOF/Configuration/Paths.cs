using System;
using System.IO;

namespace Sage.Configuration
{
    /// <summary>
    /// The versions of the estimating program whose user data folders can be asked for.
    /// </summary>
    public enum EstimatingDataRegistryKey
    {
        /// <summary>Version 2012 R1.</summary>
        v2012R1,
    }

    /// <summary>
    /// The kinds of estimating user data.
    /// </summary>
    public enum UserDataPath
    {
        /// <summary>The estimates.</summary>
        Estimates,
    }

    /// <summary>
    /// Well-known folders of the installed program.
    /// </summary>
    public static class Paths
    {
        /// <summary>
        /// The folder the running program's assemblies are in (what <c>tspath://shared/</c> names).
        /// </summary>
        public static string SharedFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// Folders of the estimating program's user data.
        /// </summary>
        public static class Estimating
        {
            /// <summary>
            /// The user's folder of a kind of estimating data for a version: Estimating\&lt;version&gt;\&lt;kind&gt;
            /// below the user's documents (created when missing).
            /// </summary>
            public static string GetUserDataPath(EstimatingDataRegistryKey version, UserDataPath kind)
            {
                string path = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Estimating"), version.ToString()), kind.ToString());
                Directory.CreateDirectory(path);
                return path;
            }

            /// <summary>
            /// The path of a file in the estimating log folder (Estimating\Logs below the user's local application data, created when missing).
            /// </summary>
            public static string LogfileFolderItem(string fileName)
            {
                string folder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Estimating"), "Logs");
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, fileName);
            }
        }

        /// <summary>
        /// Folders of the accounting program.
        /// </summary>
        public static class Accounting
        {
            /// <summary>
            /// The folder that holds the report files (.rpt): Reports below the shared folder.
            /// </summary>
            public static string ReportsFolder
            {
                get { return Path.Combine(SharedFolder, "Reports"); }
            }
        }
    }
}
