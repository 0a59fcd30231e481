using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica's active CN contract items (CNC_ACTIVE_CONTRACT_ITEM).
    /// </summary>
    public class CNCContractItemSQLRepository : ICNCContractItemSQLRepository
    {
        private readonly PervasiveTable _items;

        /// <summary>Reads the contract items of the host's data folder.</summary>
        public CNCContractItemSQLRepository(IVirtualDataFolder dataFolder)
        {
            _items = new PervasiveTable(dataFolder.Folder, "CNC_ACTIVE_CONTRACT_ITEM", "ICONTRACT", "IITEM");
        }

        /// <summary>Whether the contract has the item.</summary>
        public bool CheckExisting(CheckContractItemDTO request)
        {
            return _items.Find(request.Contract, request.ContractItem) != null;
        }

        /// <summary>The contract's first item on the job, or null.</summary>
        public CNC_ACTIVE__CONTRACT_ITEM_Thin GetContractItemForPrefill(string contract, string job)
        {
            return Items(contract).FirstOrDefault(i => PervasiveTable.SameValue(i.Job, job));
        }

        /// <summary>The items of the contract asked, in item order.</summary>
        public IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetContractItems(CNGetContractItemListDTO request)
        {
            return Items(request.Contract);
        }

        private List<CNC_ACTIVE__CONTRACT_ITEM_Thin> Items(string contract)
        {
            return _items.Rows().Where(r => PervasiveTable.SameValue(r["ICONTRACT"], contract))
                .Select(r => new CNC_ACTIVE__CONTRACT_ITEM_Thin
                {
                    Job = Text(r["IJOB"]),
                    ContractItem = Text(r["IITEM"]),
                    BillingType = Text(r["IBTYPE"]),
                    Status = Text(r["ISTATUS"]),
                    UnitPrice = (double?)ColumnMap.ConvertValue(r["IUPRICE"], typeof(double?)),
                })
                .OrderBy(i => i.ContractItem).ToList();
        }

        private static string Text(object value)
        {
            return ((string)ColumnMap.ConvertValue(value, typeof(string)) ?? string.Empty).TrimEnd();
        }
    }
}
