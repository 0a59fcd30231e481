using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Whether a commitment change order stands in table PJD_DOCUMENT_COMMITMENT_CO.
    /// </summary>
    public class PJCommitmentCoRepository : IPJCommitmentCoRepository
    {
        private readonly PervasiveTable _table;

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJCommitmentCoRepository(IVirtualDataFolder dataFolder)
        {
            _table = new PervasiveTable(dataFolder.Folder, "PJD_DOCUMENT_COMMITMENT_CO", "CCID");
        }

        /// <summary>True when the commitment change order exists.</summary>
        public bool Exists(PJCommitmentCoKey key)
        {
            return _table.Find(key.CommitmentCOIndex) != null;
        }
    }
}
