using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica's active CN contract items (CNC_ACTIVE_CONTRACT_ITEM).
    /// </summary>
    public class CNCContractItemSQLRepository : ICNCContractItemSQLRepository
    {
        // The texts the view gives for the stored billing type and status codes (the services compare them:
        // "Unit Price", "Approved", the CNBillingTypes names).
        private static readonly Dictionary<int, string> BillingTypes = new Dictionary<int, string>
        {
            { 1, "Amount" }, { 2, "Unit Price" }, { 3, "Unit Only" }, { 4, "Time and Material" },
        };

        private static readonly Dictionary<int, string> Statuses = Enum.GetValues(typeof(CNObjectStatus)).Cast<CNObjectStatus>().ToDictionary(s => (int)s, s => s.ToString());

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

        /// <summary>The items of the contract asked on its job (any job when it names none), in item order; Unit Price items only when allowed.</summary>
        public IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetContractItems(CNGetContractItemListDTO request)
        {
            return Items(request.Contract).Where(i => (string.IsNullOrEmpty(request.JCJob) || PervasiveTable.SameValue(i.Job, request.JCJob))
                && (request.AllowUnitPrice || i.BillingType != BillingTypes[2]));
        }

        private List<CNC_ACTIVE__CONTRACT_ITEM_Thin> Items(string contract)
        {
            return _items.Rows().Where(r => PervasiveTable.SameValue(r["ICONTRACT"], contract))
                .Select(r => new CNC_ACTIVE__CONTRACT_ITEM_Thin
                {
                    Job = Text(r["IJOB"]),
                    ContractItem = Text(r["IITEM"]),
                    BillingType = Name(BillingTypes, r["IBTYPE"]),
                    Status = Name(Statuses, r["ISTATUS"]),
                    UnitPrice = (double?)ColumnMap.ConvertValue(r["IUPRICE"], typeof(double?)),
                })
                .OrderBy(i => i.ContractItem).ToList();
        }

        private static string Name(Dictionary<int, string> names, object value)
        {
            int? code = (int?)ColumnMap.ConvertValue(value, typeof(int?));
            string name;
            return code.HasValue && names.TryGetValue(code.Value, out name) ? name : Text(value);
        }

        private static string Text(object value)
        {
            return ((string)ColumnMap.ConvertValue(value, typeof(string)) ?? string.Empty).TrimEnd();
        }
    }
}
