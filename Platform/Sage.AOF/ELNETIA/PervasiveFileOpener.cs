using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

namespace Sage.Business.ELNETIA
{
    /// <summary>
    /// The result of the last accessibility check of a <see cref="PervasiveFileOpener"/>.
    /// </summary>
    public enum PervasiveFileOpenerStatus
    {
        /// <summary>Every file checked could be opened.</summary>
        Success,
        /// <summary>A required file does not exist.</summary>
        FileDoesNotExist,
        /// <summary>A file is too big to be opened.</summary>
        PervasiveFileTooBig,
        /// <summary>A file is in use or read-only, so it cannot be opened for update.</summary>
        PervasiveFileCantBeOpenInUpdateMode,
        /// <summary>An unexpected error.</summary>
        UnhandledException,
    }

    /// <summary>
    /// Checks that data files of a company folder can be opened for update, shared or exclusively, by opening
    /// each with the matching share mode and closing it again. File names match ignoring case.
    /// </summary>
    public class PervasiveFileOpener
    {
        private const long MaximumFileSize = int.MaxValue;

        private readonly string _folder;
        private readonly List<string> _files = new List<string>();
        private bool _exclusive;

        /// <summary>
        /// Creates the opener for the company folder of the logon session.
        /// </summary>
        public PervasiveFileOpener(bool displayErrors)
            : this(ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder, null, null, displayErrors)
        {
        }

        /// <summary>
        /// Creates the opener for a data folder. The user and password are those the files are opened as;
        /// errors are reported through <see cref="GetError"/> (callers show them), whatever <paramref name="displayErrors"/> says.
        /// </summary>
        public PervasiveFileOpener(string folder, string userName, string password, bool displayErrors)
        {
            _folder = folder;
            GetError = string.Empty;
            GetErrorTitle = string.Empty;
        }

        /// <summary>The message of the last failure.</summary>
        public string GetError { get; private set; }

        /// <summary>The title of the last failure.</summary>
        public string GetErrorTitle { get; private set; }

        /// <summary>The result of the last check.</summary>
        public PervasiveFileOpenerStatus GetStatus { get; private set; }

        /// <summary>
        /// Finds a file of a folder by name ignoring case; null when there is none.
        /// </summary>
        public static string FindFile(string folder, string fileName)
        {
            if (!Directory.Exists(folder))
            {
                return null;
            }

            return Directory.GetFiles(folder).FirstOrDefault(f => string.Equals(Path.GetFileName(f), fileName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Sets whether the files of the list are checked for exclusive (true) or shared (false) use.
        /// </summary>
        public void SetExclusiveSharedFileMode(bool exclusive)
        {
            _exclusive = exclusive;
        }

        /// <summary>Adds a data file to the list to check.</summary>
        public void AddDataFileToFileList(string fileName)
        {
            _files.Add(fileName);
        }

        /// <summary>Removes a data file from the list to check.</summary>
        public void RemoveDataFileFromFileList(string fileName)
        {
            _files.RemoveAll(f => string.Equals(f, fileName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// True when every file of the list exists and can be opened for update in the set mode.
        /// </summary>
        public bool EnsureFileListAccessibility()
        {
            return _files.All(f => Check(f, true, false));
        }

        /// <summary>
        /// True when every file of the list that exists can be opened for update in the set mode.
        /// </summary>
        public bool EnsureOptionalFileListAccessibility()
        {
            return _files.All(f => Check(f, false, false));
        }

        /// <summary>
        /// True when the file exists and can be opened for update in the set mode.
        /// </summary>
        public bool EnsureSingleFileAccessibility(string fileName)
        {
            return Check(fileName, true, false);
        }

        /// <summary>
        /// True when the file exists and can be opened, for reading only when <paramref name="readOnly"/> is set.
        /// </summary>
        public bool EnsureSingleFileAccessibility(string fileName, bool readOnly)
        {
            return Check(fileName, true, readOnly);
        }

        private bool Check(string fileName, bool required, bool readOnly)
        {
            GetStatus = PervasiveFileOpenerStatus.Success;
            GetError = string.Empty;
            GetErrorTitle = string.Empty;
            string path = FindFile(_folder, fileName);
            if (path == null)
            {
                if (!required)
                {
                    return true;
                }

                return Fail(PervasiveFileOpenerStatus.FileDoesNotExist, "The data file " + fileName + " does not exist in " + _folder + ".");
            }

            try
            {
                if (new FileInfo(path).Length > MaximumFileSize)
                {
                    return Fail(PervasiveFileOpenerStatus.PervasiveFileTooBig, "The data file " + fileName + " is too big to be opened.");
                }

                FileShare share = _exclusive ? FileShare.None : (readOnly ? FileShare.ReadWrite : FileShare.Read);
                using (new FileStream(path, FileMode.Open, readOnly ? FileAccess.Read : FileAccess.ReadWrite, share))
                {
                }

                return true;
            }
            catch (IOException ex)
            {
                return Fail(PervasiveFileOpenerStatus.PervasiveFileCantBeOpenInUpdateMode, "The data file " + fileName + " is in use and cannot be opened: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                return Fail(PervasiveFileOpenerStatus.PervasiveFileCantBeOpenInUpdateMode, "The data file " + fileName + " cannot be opened for update: " + ex.Message);
            }
        }

        private bool Fail(PervasiveFileOpenerStatus status, string message)
        {
            GetStatus = status;
            GetError = message;
            GetErrorTitle = "Data File Access";
            return false;
        }
    }

    /// <summary>
    /// Where the data files of a company live: the folder a file abbreviation (e.g. "PJM") names in table
    /// CTL_TS_FILE_LOCATIONS (DATAPTH), else the company folder.
    /// </summary>
    public class FileLocationServices
    {
        private readonly string _folder;

        /// <summary>
        /// Creates the service for a company connection.
        /// </summary>
        public FileLocationServices(IConnectionInfo connection)
        {
            _folder = connection.Database;
        }

        /// <summary>
        /// The folder that holds the data files of an abbreviation.
        /// </summary>
        public string GetDataFileLocation(string fileAbbreviation)
        {
            DataTable locations = CompanyStore.Open(_folder).GetTable("CTL_TS_FILE_LOCATIONS", false);
            if (locations != null)
            {
                foreach (DataRow row in locations.Rows)
                {
                    string path = Convert.ToString(row["DATAPTH"]).Trim();
                    if (string.Equals(Convert.ToString(row["FILEABR"]).Trim(), fileAbbreviation, StringComparison.OrdinalIgnoreCase) && path.Length > 0)
                    {
                        return path;
                    }
                }
            }

            return _folder;
        }
    }
}
