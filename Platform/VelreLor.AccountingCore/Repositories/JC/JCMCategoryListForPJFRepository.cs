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
    /// The JCMCategoryListForPJF records of table JCM_MASTER_CATEGORY.
    /// </summary>
    public class JCMCategoryListForPJFRepository : PervasiveRepository<JCMCategoryListForPJF, JCMCategoryKey>, IJCMCategoryListForPJFRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMCategoryListForPJF), "JCM_MASTER_CATEGORY")
            .Key("CJOB", "Job")
            .Key("CEXTRA", "Extra")
            .Key("CPHASE", "CostCode")
            .Key("CAT", "Category")
            .Column("CDESC", "Description");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMCategoryListForPJFRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The categories of a job's cost code.</summary>
        public IEnumerable<JCMCategoryListForPJF> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode)
        {
            return Where(c => PervasiveTable.SameValue(c.Job, job) && PervasiveTable.SameValue(c.Extra, extra) && PervasiveTable.SameValue(c.CostCode, costCode));
        }

        /// <summary>Up to <paramref name="limit"/> of those categories.</summary>
        public IEnumerable<JCMCategoryListForPJF> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode, int limit)
        {
            return GetListByJobAndExtraAndCostCode(job, extra, costCode).Take(limit);
        }
    }
}
