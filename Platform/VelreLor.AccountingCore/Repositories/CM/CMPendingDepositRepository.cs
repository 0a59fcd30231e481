using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The CMPendingDeposit records of table CMM_MASTER_PENDING_DEPOSIT.
    /// </summary>
    public class CMPendingDepositRepository : PervasiveRepository<CMPendingDeposit, CMPendingDepositKey>, ICMPendingDepositRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(CMPendingDeposit), "CMM_MASTER_PENDING_DEPOSIT")
            .Key("PDBANK", "PrimaryKey.BankAccount")
            .Key("PDDATE", "PrimaryKey.DepositDate")
            .Key("PDID", "PrimaryKey.DepositID")
            .Column("PDBANK", "BankAccount")
            .Column("PDDATE", "DepositDate")
            .Column("PDID", "DepositID")
            .Column("PDAPP", "ApplicationofOrigin")
            .Column("PDSTAMP", "DateTimeStamp");

        /// <summary>Opens the table in the host's data folder.</summary>
        public CMPendingDepositRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}
