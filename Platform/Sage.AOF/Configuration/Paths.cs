using System;
using System.IO;

namespace Sage.Configuration
{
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
