using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Keeps the derived (running total) record of each CN contract item (ACTIVE.CNC).
    /// </summary>
    public class CNContractItemDerivedRepository : PervasiveRepository<CNContractItemDerived, CNContractItemKey>, ICNContractItemDerivedRepository
    {
        /// <summary>The columns of the table.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(CNContractItemDerived), "CNC_ACTIVE_CONTRACT_ITEM_DERIVED")
            .Key("DCONTRACT", "Contract")
            .Key("DITEM", "ContractItem");

        /// <summary>Reads the company's data folder.</summary>
        public CNContractItemDerivedRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Gives a new record its defaults.</summary>
        public void Initialize(CNContractItemDerived item)
        {
            Defaults.Initialize(item);
        }
    }
}
