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
    /// The JCJobCategory records of table JCM_MASTER_CATEGORY.
    /// </summary>
    public class JCJobCategoryRepository : PervasiveRepository<JCJobCategory, JCJobCategoryKey>, IJCJobCategoryRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCJobCategory), "JCM_MASTER_CATEGORY")
            .Key("CJOB", "PrimaryKey.Job")
            .Key("CEXTRA", "PrimaryKey.Extra")
            .Key("CPHASE", "PrimaryKey.CostCode")
            .Key("CAT", "PrimaryKey.Category")
            .Column("CJOB", "Job")
            .Column("CEXTRA", "Extra")
            .Column("CPHASE", "CostCode")
            .Column("CAT", "Category")
            .Column("CDESC", "Description")
            .Column("CSTATUS", "Status")
            .Column("CCTYPE", "AccumulateAs")
            .Column("CCSTACC", "CostAccount")
            .Column("CUDESC", "CostUnitDescription")
            .Column("CTAXEX", "ExemptStatus")
            .Column("CTOTEST", "TotalEstimate")
            .Column("CREVCOM", "RevisedCommitment")
            .Column("CJTDCST", "JTDCost");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCJobCategoryRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Sets a new category's values to the defaults: blank texts, zero amounts, open.</summary>
        public void Initialize(JCJobCategory category)
        {
            Defaults.Initialize(category);
        }
    }
}
