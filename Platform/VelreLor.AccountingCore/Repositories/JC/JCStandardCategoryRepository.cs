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
    /// The JCStandardCategory records of table JCM_MASTER_STANDARD_CATEGORY.
    /// </summary>
    public class JCStandardCategoryRepository : PervasiveRepository<JCStandardCategory, string>, IJCStandardCategoryRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCStandardCategory), "JCM_MASTER_STANDARD_CATEGORY")
            .Key("SCAT", "Category")
            .Column("SCDESC", "Description")
            .Column("SCCTYPE", "AccumulateAs")
            .Column("SCCACCA", "CostAccountA")
            .Column("SCCACCB", "CostAccountB")
            .Column("SCCACCC", "CostAccountC")
            .Column("SCUDESC", "CostUnitDescription")
            .Column("SCTAXEX", "ExemptStatus");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCStandardCategoryRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The standard category with the key (its text), or null.</summary>
        public JCStandardCategory Get(object key)
        {
            return base.Get(Convert.ToString(key));
        }
    }
}
