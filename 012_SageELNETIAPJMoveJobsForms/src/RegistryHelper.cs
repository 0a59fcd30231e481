using System.IO;
using Microsoft.Win32;

namespace Sage.ELNETIA.PJMoveJobsForms
{
    /// <summary>
    /// Holds the last used source data, destination data and log folder paths.
    /// The paths are currently not stored; every getter returns an empty string.
    /// </summary>
    public class RegistryHelper
    {
        /// <summary>
        /// Registry key under which the paths would be kept; none of the properties below read or
        /// write it.
        /// </summary>
        private const string _sMoveJobsTesterKey = @"Software\Timberline\Project Management\MoveJobsTester";

        /// <summary>
        /// The key used in to lookup the path to the source data folder path in the registry.
        /// </summary>
        private const string _sSourceDataFolderPathKey = "Source Data Folder Path";
        /// <summary>
        /// The key used in to lookup the path to the destination data folder path in the registry.
        /// </summary>
        private const string _sDestinationDataFolderPathKey = "Destination Data Folder Path";
        /// <summary>
        /// The key used in to lookup the path to the log file in the registry
        /// </summary>
        private const string _sLogFolderPathKey = "Log Folder Path";

        /// <summary>
        /// Gets or sets the last used source folder path for data files.
        /// Always returns an empty string; assigned values are ignored.
        /// </summary>
        /// <value>The last used source data folder path.</value>
        public static string LastUsedSourceDataFolderPath
        {
            // Callers must treat an empty string as "no remembered path" and supply their own
            // default.
            get { return string.Empty; ; }
            // Assigned values are dropped, so a later read never returns what was set.
            set { ; }
        }

        /// <summary>
        /// Gets or sets the last used destination folder path for data files.
        /// Always returns an empty string; assigned values are ignored.
        /// </summary>
        /// <value>The last used destination data folder path.</value>
        public static string LastUsedDestinationDataFolderPath
        {
            // Same as the source path: an empty string means no remembered destination.
            get { return string.Empty; ; }
            set { ; }
        }

        /// <summary>
        /// Gets or sets the last used log folder path where files can be created.
        /// Always returns an empty string; assigned values are ignored.
        /// </summary>
        /// <value>The last used log folder path.</value>
        public static string LastUsedLogFolderPath
        {
            // An empty string here means no remembered log folder; callers must choose one
            // themselves.
            get { return string.Empty; ; }
            set { ; }
        }
    }
}
