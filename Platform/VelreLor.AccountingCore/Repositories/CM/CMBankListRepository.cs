using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Reads the CMBankList rows of the company (CMM_MASTER_BANK_ACCOUNT).
    /// </summary>
    public class CMBankListRepository : PervasiveRepository<CMBankList, string>, ICMBankListRepository
    {
        /// <summary>The columns of the table.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(CMBankList), "CMM_MASTER_BANK_ACCOUNT")
            .Key("BACCT", "BankAccount")
            .Column("BDESC", "Description")
            .Column("BVALAP", "ValidAPBankAccount");

        /// <summary>Reads the company's data folder.</summary>
        public CMBankListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Every row of the list.</summary>
        public IEnumerable<CMBankList> GetAllCMBankList()
        {
            return GetAll();
        }
    }
}
