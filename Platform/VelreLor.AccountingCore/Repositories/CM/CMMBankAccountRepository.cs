using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The CMMBankAccount records of table CMM_MASTER_BANK_ACCOUNT.
    /// </summary>
    public class CMMBankAccountRepository : PervasiveRepository<CMMBankAccount, string>, ICMMBankAccountRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(CMMBankAccount), "CMM_MASTER_BANK_ACCOUNT")
            .Key("BACCT", "BankAccount")
            .Column("BCASH", "GeneralCashAccount")
            .Column("BMULTCASH", "MultipleCashAccounts")
            .Column("BVALRM", "ValidRMBankAccount")
            .Column("BRMCASH", "RMCashAccountBase")
            .Column("BRMUSEBASE", "RMUseBaseCashAccount");

        /// <summary>Opens the table in the host's data folder.</summary>
        public CMMBankAccountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The list entries of every bank account, in key order.</summary>
        public IEnumerable<CMBankList> GetAllList()
        {
            return Table.Rows().OrderBy(r => Convert.ToString(r["BACCT"]).TrimEnd(), StringComparer.Ordinal)
                .Select(r => (CMBankList)CMBankListRepository.ColumnMap.FromRow(r)).ToList();
        }
    }
}
