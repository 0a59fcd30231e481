using System;
using System.Data;
using System.IO;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Reads the JC master settings (table JCM_MASTER_SETTINGS) of an open JC master data file.
    /// </summary>
    public partial class JCMasterRepository : IDisposable
    {
        private DataTable _settings;

        /// <summary>
        /// Opens the repository on the JC master file of a company folder, given by its open file number
        /// (<see cref="FileOpenerUtility.OpenDataFile"/>); a number of 0 or less (no such file) gives no settings.
        /// </summary>
        public void OpenSession(string companyFolder, short fileNumber)
        {
            _settings = null;
            if (fileNumber > 0)
            {
                DataSet file = CompanyStore.Open(companyFolder).GetFile(Path.GetFileName(FileOpenerUtility.GetDataFilePath(fileNumber)));
                _settings = file == null ? null : file.Tables["JCM_MASTER_SETTINGS"];
            }
        }

        /// <summary>
        /// True when the JC settings prohibit entries on closed jobs (column SPROHCJ); false when there are no settings.
        /// </summary>
        public bool GetJCProhibitClosedJob()
        {
            if (_settings == null || _settings.Rows.Count == 0)
            {
                return false;
            }

            return Convert.ToBoolean(_settings.Rows[0]["SPROHCJ"]);
        }

        /// <summary>
        /// Closes the session.
        /// </summary>
        public void Dispose()
        {
            _settings = null;
        }
    }
}
