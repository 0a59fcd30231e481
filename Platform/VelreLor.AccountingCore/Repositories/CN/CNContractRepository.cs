using System.Data;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The CN contracts of table CNC_ACTIVE_CONTRACT.
    /// </summary>
    public class CNContractRepository : ICNContractRepository
    {
        private readonly PervasiveTable _table;

        /// <summary>Opens the table in the host's data folder.</summary>
        public CNContractRepository(IVirtualDataFolder dataFolder)
        {
            _table = new PervasiveTable(dataFolder.Folder, "CNC_ACTIVE_CONTRACT", "CCONTRACT");
        }

        /// <summary>The contract, or null.</summary>
        public ICNContract Get(string contract)
        {
            DataRow row = _table.Find(contract);
            return row == null ? null : new Contract { UsePJChangeManagement = (bool)ColumnMap.ConvertValue(row["CUSEPJCM"], typeof(bool)) };
        }

        /// <summary>A contract as the services read it.</summary>
        private sealed class Contract : ICNContract
        {
            public bool UsePJChangeManagement { get; set; }
        }
    }
}
