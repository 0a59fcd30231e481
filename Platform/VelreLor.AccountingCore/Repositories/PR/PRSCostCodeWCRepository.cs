using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Reads the PRSCostCodeWC rows of the company (PRS_SYSTEM_COST_CODE_WC).
    /// </summary>
    public class PRSCostCodeWCRepository : PervasiveRepository<PRSCostCodeWC, string>, IPRSCostCodeWCRepository
    {
        /// <summary>The columns of the table.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PRSCostCodeWC), "PRS_SYSTEM_COST_CODE_WC")
            .Key("WCPHASE", "Cost_Code")
            .Column("WCGROUP", "Group");

        /// <summary>Reads the company's data folder.</summary>
        public PRSCostCodeWCRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}
