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
    /// The JCStandardCategoryList records of table JCM_MASTER_STANDARD_CATEGORY.
    /// </summary>
    public class JCStandardCategorySetupInitialListIndexRepository : PervasiveRepository<JCStandardCategoryList, string>, IJCStandardCategorySetupInitialListIndexRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCStandardCategoryList), "JCM_MASTER_STANDARD_CATEGORY")
            .Key("SCAT", "Category");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCStandardCategorySetupInitialListIndexRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The position in the standard category list of the first one at or after the key.</summary>
        public int GetInitialIndexValue(string key)
        {
            return GetAll().Count(c => string.CompareOrdinal(c.Category.TrimEnd(), (key ?? string.Empty).TrimEnd()) < 0);
        }
    }
}
