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
    public class JCCategoryListRepository : PervasiveRepository<JCCategoryList, JCCategoryListKey>, IJCCategoryListRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCCategoryList), "JCM_MASTER_CATEGORY")
            .Key("CJOB", "PrimaryKey.Job")
            .Key("CEXTRA", "PrimaryKey.Extra")
            .Key("CPHASE", "PrimaryKey.CostCode")
            .Key("CAT", "PrimaryKey.Category")
            .Column("CDESC", "Description")
            .Column("CAT", "Category");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCCategoryListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Every category.</summary>
        public IEnumerable<JCCategoryList> GetAllJCCategoryList()
        {
            return GetAll();
        }

        /// <summary>Up to <paramref name="take"/> categories after the key.</summary>
        public IEnumerable<JCCategoryList> GetAllJCCategoryListGTKey(JCCategoryListKey key, int take)
        {
            return Page(KeyText, KeyText(key), take, true);
        }

        /// <summary>Up to <paramref name="take"/> categories before the key.</summary>
        public IEnumerable<JCCategoryList> GetAllJCCategoryListLTKey(JCCategoryListKey key, int take)
        {
            return Page(KeyText, KeyText(key), take, false);
        }

        /// <summary>The categories of a job's cost code.</summary>
        public IEnumerable<JCCategoryList> GetJCCategoryListByJobExtraCostCode(string job, string extra, string costCode)
        {
            return Where(c => PervasiveTable.SameValue(c.PrimaryKey.Job, job) && PervasiveTable.SameValue(c.PrimaryKey.Extra, extra) && PervasiveTable.SameValue(c.PrimaryKey.CostCode, costCode));
        }

        private static string KeyText(JCCategoryList category)
        {
            return KeyText(category.PrimaryKey);
        }

        private static string KeyText(JCCategoryListKey key)
        {
            return ListKey.Of(key.Job, key.Extra, key.CostCode, key.Category);
        }
    }
}
