using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Reads and writes the description of a CN contract, kept on the contract's record (ACTIVE.CNC).
    /// </summary>
    public class CNContractDescriptionRepository : PervasiveRepository<CNContractDescription, string>, ICNContractDescriptionRepository
    {
        /// <summary>The columns of the table.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(CNContractDescription), "CNC_ACTIVE_CONTRACT")
            .Key("CCONTRACT", "PrimaryKey")
            .Column("CDESC", "Description");

        /// <summary>Reads the company's data folder.</summary>
        public CNContractDescriptionRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}
