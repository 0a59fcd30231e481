using System;
using System.Collections.Generic;
using System.IO;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.DatabaseConnection.Pervasive
{
    /// <summary>
    /// The connection to a company data folder that a host hands the services: the data folder and the
    /// file numbers the host opened its module files under ("MASTER.JCM", "MASTER.ARM", ...).
    /// </summary>
    public class PervasiveConnect : IPervasiveConnect
    {
        private readonly Dictionary<string, int> _fileNumbers = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The company data folder.</summary>
        public string dataFolder;

        /// <summary>Sets the number the host opened a data file under (0: the file is absent).</summary>
        public void SetFileNum(string fileName, int fileNumber)
        {
            _fileNumbers[fileName] = fileNumber;
        }

        /// <summary>Sets the number the host opened a data file under within a transaction (0: none).</summary>
        public void SetFileNum(string fileName, int fileNumber, int iTransID)
        {
            SetFileNum(fileName, fileNumber);
        }

        /// <summary>
        /// The number of an open data file; a file the host did not open is opened here (0 when the
        /// company folder does not hold it).
        /// </summary>
        public int GetFileNum(string fileName, int iTransID)
        {
            int fileNumber;
            if (!_fileNumbers.TryGetValue(fileName, out fileNumber))
            {
                string extension = Path.GetExtension(fileName).TrimStart('.');
                fileNumber = new FileOpenerUtility(dataFolder, null, null).OpenDataFile(Path.GetFileNameWithoutExtension(fileName), extension);
                _fileNumbers[fileName] = fileNumber;
            }

            return fileNumber;
        }
    }
}
