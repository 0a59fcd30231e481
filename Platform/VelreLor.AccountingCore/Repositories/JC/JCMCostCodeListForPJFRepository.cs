using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The JCMCostCodeListForPJF records of table JCM_MASTER_COST_CODE.
    /// </summary>
    public class JCMCostCodeListForPJFRepository : PervasiveRepository<JCMCostCodeListForPJF, JCMCostCodeKey>, IJCMCostCodeListForPJFRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMCostCodeListForPJF), "JCM_MASTER_COST_CODE")
            .Key("PJOB", "Job")
            .Key("PEXTRA", "Extra")
            .Key("PHASE", "CostCode")
            .Column("PDESC", "Description")
            .Column("PGPHASE", "GroupCostCode");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMCostCodeListForPJFRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The cost codes of a job's extra that are (or are not) group cost codes.</summary>
        public IEnumerable<JCMCostCodeListForPJF> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupCostCode)
        {
            return Where(c => PervasiveTable.SameValue(c.Job, job) && PervasiveTable.SameValue(c.Extra, extra) && c.GroupCostCode == groupCostCode);
        }

        /// <summary>Up to <paramref name="limit"/> of those cost codes.</summary>
        public IEnumerable<JCMCostCodeListForPJF> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupCostCode, int limit)
        {
            return GetListByJobAndExtraAndGroupCostCode(job, extra, groupCostCode).Take(limit);
        }
    }
}
