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
    public class JCStandardCategoryListRepository : PervasiveRepository<JCStandardCategoryList, string>, IJCStandardCategoryListRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCStandardCategoryList), "JCM_MASTER_STANDARD_CATEGORY")
            .Key("SCAT", "Category")
            .Column("SCDESC", "Description");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCStandardCategoryListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Up to <paramref name="take"/> standard categories after the key.</summary>
        public IEnumerable<JCStandardCategoryList> GetAllJCStandardCategoryListGTKey(string key, int take)
        {
            return Page(c => c.Category, key, take, true);
        }

        /// <summary>Up to <paramref name="take"/> standard categories before the key.</summary>
        public IEnumerable<JCStandardCategoryList> GetAllJCStandardCategoryListLTKey(string key, int take)
        {
            return Page(c => c.Category, key, take, false);
        }

        /// <summary>Every standard category.</summary>
        public IEnumerable<JCStandardCategoryList> GetAllStandardCategories()
        {
            return GetAll();
        }
    }
}
