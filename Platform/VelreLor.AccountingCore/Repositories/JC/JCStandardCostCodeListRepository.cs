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
    /// The JCStandardCostCodeList records of table JCM_MASTER_STANDARD_COST_CODE.
    /// </summary>
    public class JCStandardCostCodeListRepository : PervasiveRepository<JCStandardCostCodeList, string>, IJCStandardCostCodeListRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCStandardCostCodeList), "JCM_MASTER_STANDARD_COST_CODE")
            .Key("SPHASE", "CostCode")
            .Column("SPDESC", "Description");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCStandardCostCodeListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Up to <paramref name="take"/> standard cost codes after the key.</summary>
        public IEnumerable<JCStandardCostCodeList> GetAllJCStandardCostCodeListGTKey(string key, int take)
        {
            return Page(c => c.CostCode, key, take, true);
        }

        /// <summary>Up to <paramref name="take"/> standard cost codes before the key.</summary>
        public IEnumerable<JCStandardCostCodeList> GetAllJCStandardCostCodeListLTKey(string key, int take)
        {
            return Page(c => c.CostCode, key, take, false);
        }

        /// <summary>Every standard cost code.</summary>
        public IEnumerable<JCStandardCostCodeList> GetAllStandardCostCodes()
        {
            return GetAll();
        }
    }
}
