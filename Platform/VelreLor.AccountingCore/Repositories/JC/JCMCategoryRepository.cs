using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The JCMCategory records of table JCM_MASTER_CATEGORY.
    /// </summary>
    public class JCMCategoryRepository : PervasiveRepository<JCMCategory, JCMCategoryKey>, IJCMCategoryRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMCategory), "JCM_MASTER_CATEGORY")
            .Key("CJOB", "PrimaryKey.Job")
            .Key("CEXTRA", "PrimaryKey.Extra")
            .Key("CPHASE", "PrimaryKey.Cost_Code")
            .Key("CAT", "PrimaryKey.Category")
            .Column("CJOB", "Job")
            .Column("CEXTRA", "Extra")
            .Column("CPHASE", "Cost_Code")
            .Column("CAT", "Category")
            .Column("CDESC", "Description")
            .Column("CSTATUS", "Status")
            .Column("CCTYPE", "Accumulate_As")
            .Column("CCSTACC", "Cost_Account")
            .Column("CTAXEX", "Exempt_Status");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMCategoryRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The field definition of the column that holds an entity member.</summary>
        public FieldDef GetFieldDef(string member)
        {
            return FieldLengths.Def(Map, member);
        }

        /// <summary>The categories of a job's cost code.</summary>
        public IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode)
        {
            return Where(c => PervasiveTable.SameValue(c.Job, job) && PervasiveTable.SameValue(c.Extra, extra) && PervasiveTable.SameValue(c.Cost_Code, costCode));
        }

        /// <summary>Up to <paramref name="limit"/> of those categories.</summary>
        public IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode, int limit)
        {
            return GetListByJobAndExtraAndCostCode(job, extra, costCode).Take(limit);
        }
    }
}
