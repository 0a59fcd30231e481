using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Reads the EQStandardRevenueCodeList rows of the company (EQS_SYSTEM_STANDARD_REVENUE_CODE).
    /// </summary>
    public class EQStandardRevenueCodeListRepository : PervasiveRepository<EQStandardRevenueCodeList, string>, IEQStandardRevenueCodeListRepository
    {
        /// <summary>The columns of the table.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(EQStandardRevenueCodeList), "EQS_SYSTEM_STANDARD_REVENUE_CODE")
            .Key("SRCODE", "Revenue_Code")
            .Column("SRDESC", "Description");

        /// <summary>Reads the company's data folder.</summary>
        public EQStandardRevenueCodeListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Every row of the list.</summary>
        public Task<IEnumerable<EQStandardRevenueCodeList>> GetAllEQStandardRevenueCodeList()
        {
            return Task.FromResult(GetAll());
        }
    }
}
