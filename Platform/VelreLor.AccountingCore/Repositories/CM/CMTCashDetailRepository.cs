using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The CMTCashDetail records of table CMT_NEW_CASH_DETAIL.
    /// </summary>
    public class CMTCashDetailRepository : PervasiveRepository<CMTCashDetail, object>, ICMTCashDetailRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(CMTCashDetail), "CMT_NEW_CASH_DETAIL")
            .Key("CDAPP", "ApplicationofOrigin")
            .Key("CDBATCH", "Batch")
            .Key("CDSEQ", "TranSequence")
            .Key("CDBANK", "BankAccount")
            .Column("CDDATE", "AccountingDate");

        /// <summary>Opens the table in the host's data folder.</summary>
        public CMTCashDetailRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}
