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
    public class JCStandardCostCodeSetupInitialListIndexRepository : PervasiveRepository<JCStandardCostCodeList, string>, IJCStandardCostCodeSetupInitialListIndexRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCStandardCostCodeList), "JCM_MASTER_STANDARD_COST_CODE")
            .Key("SPHASE", "CostCode");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCStandardCostCodeSetupInitialListIndexRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The position in the standard cost code list of the first one at or after the key.</summary>
        public int GetInitialIndexValue(string key)
        {
            return GetAll().Count(c => string.CompareOrdinal(c.CostCode.TrimEnd(), (key ?? string.Empty).TrimEnd()) < 0);
        }
    }
}
