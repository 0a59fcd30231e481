using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The list of the PJ jobs (table PJM_MASTER_JOB) by their job numbers.
    /// </summary>
    public class PJJobListRepository : IPJJobListRepository
    {
        private readonly PervasiveTable _table;

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJJobListRepository(IVirtualDataFolder dataFolder)
        {
            _table = new PervasiveTable(dataFolder.Folder, "PJM_MASTER_JOB", "JNUM");
        }

        /// <summary>Whether a PJ job has the job number.</summary>
        public bool PJJobExists(string jobNumber)
        {
            return _table.Find(jobNumber) != null;
        }
    }
}
