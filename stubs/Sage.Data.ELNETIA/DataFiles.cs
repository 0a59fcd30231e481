// Stand-in for the Pervasive engine client's data-file handles (FileOpenerUtility: open a data file of the
// company folder and get its file number) and its virtual data folder (DataFolder, CursorMode).
using System;
using System.Collections.Generic;
using System.IO;
using Sage.Data.ELNETIA.Provider;

namespace Sage.Data.ELNETIA
{
    /// <summary>A company data folder as the data services see it.</summary>
    public interface IVirtualDataFolder
    {
        /// <summary>The folder's path.</summary>
        string Folder { get; }
    }

    /// <summary>How a data folder's cursors read.</summary>
    public enum CursorMode
    {
        /// <summary>Plain reads.</summary>
        Normal,
        /// <summary>Reads that wait for locked records.</summary>
        Wait,
        /// <summary>The first read is buffered.</summary>
        FirstBufferedCursor,
    }

    /// <summary>A company data folder opened for a user.</summary>
    public class DataFolder : IVirtualDataFolder
    {
        /// <summary>Opens the data folder for the session's user.</summary>
        public DataFolder(string folder, CursorMode cursorMode)
            : this(folder, cursorMode, string.Empty, string.Empty)
        {
        }

        /// <summary>Opens the data folder for a user.</summary>
        public DataFolder(string folder, CursorMode cursorMode, string userName, string password)
        {
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException("Company data folder not found: " + folder);
            }

            Folder = folder;
        }

        /// <inheritdoc/>
        public string Folder { get; }
    }

    /// <summary>Opens the data files of a company folder and hands out their file numbers.</summary>
    public class FileOpenerUtility
    {
        private static readonly Dictionary<short, string> _open = new Dictionary<short, string>();
        private static short _last;
        private readonly string _folder;

        /// <summary>Opens files of the logon session's company folder.</summary>
        public FileOpenerUtility()
            : this(ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder, null, null)
        {
        }

        /// <summary>Opens files of a company folder for a user.</summary>
        public FileOpenerUtility(string folder, string userName, string password)
        {
            _folder = folder;
        }

        /// <summary>The path of the data file an open file number stands for.</summary>
        public static string GetDataFilePath(short fileNumber)
        {
            lock (_open)
            {
                string path;
                if (!_open.TryGetValue(fileNumber, out path))
                {
                    throw new ArgumentException("Data file number " + fileNumber + " is not open.");
                }

                return path;
            }
        }

        /// <summary>Opens the data file <c>name.extension</c> (names match ignoring case) and gives its file number; 0 when it does not exist.</summary>
        public short OpenDataFile(string name, string extension)
        {
            string path = CompanyStore.Open(_folder).PathOf(name + "." + extension);
            if (!File.Exists(path))
            {
                return 0;
            }

            lock (_open)
            {
                _last++;
                _open.Add(_last, path);
                return _last;
            }
        }

        /// <summary>Closes an open file number.</summary>
        public void CloseDataFile(short fileNumber)
        {
            lock (_open)
            {
                _open.Remove(fileNumber);
            }
        }
    }
}
