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
    /// The percent complete of the categories.
    /// </summary>
    public class JCPercentCompleteByCategoryRepository : PervasiveRepository<JCPercentComplete, JCPercentCompleteByCategoryKey>, IJCPercentCompleteByCategoryRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCPercentComplete), "JCM_MASTER_CATEGORY")
            .Key("CJOB", "Job")
            .Key("CEXTRA", "Extra")
            .Key("CPHASE", "Cost_Code")
            .Key("CAT", "Category")
            .Column("CPCTCP", "Percent_Complete");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCPercentCompleteByCategoryRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The percent complete of a category, or null.</summary>
        public IJCPercentComplete Get(JCPercentCompleteByCategoryKey key)
        {
            return base.Get(key);
        }
    }
}
