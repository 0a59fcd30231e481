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
    /// The JCStandardCategoryThin records of table JCM_MASTER_STANDARD_CATEGORY.
    /// </summary>
    public class JCStandardCategoryThinRepository : PervasiveRepository<JCStandardCategoryThin, string>, IJCStandardCategoryThinRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCStandardCategoryThin), "JCM_MASTER_STANDARD_CATEGORY")
            .Key("SCAT", "Category")
            .Column("SCCTYPE", "Accumulate_As");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCStandardCategoryThinRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Every standard category.</summary>
        public IEnumerable<JCStandardCategoryThin> GetAllStandardCategories()
        {
            return GetAll();
        }
    }
}
