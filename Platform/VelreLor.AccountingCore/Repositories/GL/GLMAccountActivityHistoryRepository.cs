using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The activity history of the GL accounts (table GLM_MASTER_ACTIVITY_HISTORY, account in HACCT).
    /// </summary>
    public class GLMAccountActivityHistoryRepository : IGLMAccountActivityHistoryRepository
    {
        private readonly PervasiveTable _table;

        /// <summary>Opens the table in the host's data folder.</summary>
        public GLMAccountActivityHistoryRepository(IVirtualDataFolder dataFolder)
        {
            _table = new PervasiveTable(dataFolder.Folder, "GLM_MASTER_ACTIVITY_HISTORY", "HACCT");
        }

        /// <summary>Removes every history record of an account.</summary>
        public void RemoveAllForAccount(string account)
        {
            _table.Delete(r => PervasiveTable.SameValue(r["HACCT"], account));
        }
    }
}
