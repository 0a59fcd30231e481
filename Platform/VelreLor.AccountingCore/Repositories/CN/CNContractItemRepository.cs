/*
 * Maps the columns of CNC_ACTIVE_CONTRACT_ITEM to CNContractItem members through ColumnMap, keyed
 * by contract and item code, so the inherited PervasiveRepository members handle reads and writes.
 * Beyond those, it finds the item before a given one within the same contract and hands new items
 * to the shared Defaults helper.
 */
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The items of the CN contracts, table CNC_ACTIVE_CONTRACT_ITEM.
    /// </summary>
    public class CNContractItemRepository : PervasiveRepository<CNContractItem, CNContractItemKey>, ICNContractItemRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(CNContractItem), "CNC_ACTIVE_CONTRACT_ITEM")
            .Key("ICONTRACT", "Contract")
            .Key("IITEM", "ContractItem")
            .Column("IJOB", "Job")
            .Column("IEXTRA", "Extra")
            .Column("IDESC", "Description")
            .Column("ICUST", "Customer")
            .Column("IBTYPE", "BillingType")
            .Column("ISTATUS", "Status")
            .Column("IUPRICE", "UnitPrice")
            .Column("IACCTPFX", "AccountPrefix")
            .Column("IARACCT", "AccountsReceivableAccnt")
            .Column("IAPPRDT", "ApprovalDate")
            .Column("IBILLCMT", "BillCommitment")
            .Column("IREVACCT", "DefaultRevenueAccount")
            .Column("IEXTOT", "ExemptStatusTotalBilld")
            .Column("IEXLAB", "ExemptStatusLabor")
            .Column("IEXMAT", "ExemptStatusMaterial")
            .Column("IEXSUB", "ExemptStatusSubcontract")
            .Column("IEXEQP", "ExemptStatusEquipment")
            .Column("IEXOVH", "ExemptStatusOverhead")
            .Column("IEXOTH", "ExemptStatusOther")
            .Column("IFCTYPE", "FinanceChargeType")
            .Column("IFORMAT", "Format")
            .Column("IMKUPTBL", "MarkupTable")
            .Column("IORIGIN", "Origin")
            .Column("IRTLAB", "RateTableLabor")
            .Column("IRTMAT", "RateTableMaterial")
            .Column("IRTSUB", "RateTableSubcontract")
            .Column("IRTEQP", "RateTableEquipment")
            .Column("IRTOVH", "RateTableOverhead")
            .Column("IRTOTH", "RateTableOther")
            .Column("IRETPCT", "RetainagePercent")
            .Column("IRETACCT", "RetainageReceivablAccnt")
            .Column("IRALAB", "RevenueAccountLabor")
            .Column("IRAMAT", "RevenueAccountMaterial")
            .Column("IRASUB", "RevenueAccountSubcntrct")
            .Column("IRAEQP", "RevenueAccountEquipment")
            .Column("IRAOVH", "RevenueAccountOverhead")
            .Column("IRAOTH", "RevenueAccountOther")
            .Column("ISENDCST", "SendCosttoBilling")
            .Column("ITGTOT", "TaxGroupTotalBilled")
            .Column("ITGLAB", "TaxGroupLabor")
            .Column("ITGMAT", "TaxGroupMaterials")
            .Column("ITGSUB", "TaxGroupSubcontractor")
            .Column("ITGEQP", "TaxGroupEquipment")
            .Column("ITGOVH", "TaxGroupOverhead")
            .Column("ITGOTH", "TaxGroupOther")
            .Column("ISALTYPE", "TypeofSalaryCost");

        /// <summary>Opens the table in the host's data folder.</summary>
        public CNContractItemRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The item of the contract before the key's item (its last item when the key names none), or null.</summary>
        public CNContractItem GetPreviousContractItem(CNContractItemKey key)
        {
            // Keeps the rows of the key's contract and, when the key names an item, only those
            // whose item code is ordinally less than it; trailing blanks are trimmed on both
            // sides, so padded codes compare as their text. LastOrDefault takes the last match in
            // the order Where yields. Example: items "001", "002" and "003" with key item "003  "
            // leave "001" and "002", giving "002". With an empty key item, every item of the
            // contract matches and the last one is returned. No match gives null.
            return Where(i => PervasiveTable.SameValue(i.Contract, key.Contract) && (string.IsNullOrEmpty(key.ContractItem) || string.CompareOrdinal((i.ContractItem ?? string.Empty).TrimEnd(), (key.ContractItem ?? string.Empty).TrimEnd()) < 0)).LastOrDefault();
        }

        /// <summary>Sets the blank texts of a new item.</summary>
        public void Initialize(CNContractItem item)
        {
            // Goes through the same Defaults.Initialize call that CNContractItemDerivedRepository
            // uses, so both kinds of new record get their starting values from one place.
            Defaults.Initialize(item);
        }
    }
}
