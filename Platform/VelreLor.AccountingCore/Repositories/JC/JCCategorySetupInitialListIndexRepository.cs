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
    /// The JCCategoryList records of table JCM_MASTER_CATEGORY.
    /// </summary>
    public class JCCategorySetupInitialListIndexRepository : PervasiveRepository<JCCategoryList, JCCategoryListKey>, IJCCategorySetupInitialListIndexRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCCategoryList), "JCM_MASTER_CATEGORY")
            .Key("CJOB", "PrimaryKey.Job")
            .Key("CEXTRA", "PrimaryKey.Extra")
            .Key("CPHASE", "PrimaryKey.CostCode")
            .Key("CAT", "PrimaryKey.Category");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCCategorySetupInitialListIndexRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The position in the category list of the first category at or after the key.</summary>
        public int GetInitialIndexValue(string key)
        {
            return GetAll().Count(c => string.CompareOrdinal(ListKey.Of(c.PrimaryKey.Job, c.PrimaryKey.Extra, c.PrimaryKey.CostCode, c.PrimaryKey.Category), (key ?? string.Empty).TrimEnd()) < 0);
        }
    }
}
