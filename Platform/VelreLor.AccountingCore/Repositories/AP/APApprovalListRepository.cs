using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Reads the APApprovalList rows of the company (APM_MASTER_APPROVAL_LIST).
    /// </summary>
    public class APApprovalListRepository : PervasiveRepository<APApprovalList, string>, IAPApprovalListRepository
    {
        /// <summary>The columns of the table.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(APApprovalList), "APM_MASTER_APPROVAL_LIST")
            .Key("ALLIST", "ApprovalID")
            .Column("ALDESC", "ApprovalIDName");

        /// <summary>Reads the company's data folder.</summary>
        public APApprovalListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Every row of the list.</summary>
        public Task<IEnumerable<APApprovalList>> GetAllAPApprovalList()
        {
            return Task.FromResult(GetAll());
        }
    }
}
