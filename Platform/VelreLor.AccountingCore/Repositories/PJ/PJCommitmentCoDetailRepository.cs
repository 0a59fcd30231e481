using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The change request links of the commitment change order lines: their columns of table PJD_DOCUMENT_COMMITMENT_CO_DETAIL.
    /// </summary>
    public class PJCommitmentCoDetailRepository : PervasiveRepository<PJCommitmentCoDetail, PJCommitmentCoDetailKey>, IPJCommitmentCoDetailRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJCommitmentCoDetail), "PJD_DOCUMENT_COMMITMENT_CO_DETAIL")
            .Key("CCDID", "PrimaryKey.CommitmentCODetailIndx")
            .Column("CCDCCID", "CommitmentCOIndex")
            .Column("CCDCRID", "ChangeRequestIndex")
            .Column("CCDCDID", "ChangeRequestDetlIndex");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJCommitmentCoDetailRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The line with the index, or null.</summary>
        public PJCommitmentCoDetail Get(double commitmentChangeOrderDetailIndex)
        {
            return Get(new PJCommitmentCoDetailKey { CommitmentCODetailIndx = commitmentChangeOrderDetailIndex });
        }
    }
}
