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
    /// The JCCostCodeList records of table JCM_MASTER_COST_CODE.
    /// </summary>
    public class JCCostCodeSetupInitialListIndexRepository : PervasiveRepository<JCCostCodeList, JCJobCostCodeKey>, IJCCostCodeSetupInitialListIndexRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCCostCodeList), "JCM_MASTER_COST_CODE")
            .Key("PJOB", "Job")
            .Key("PEXTRA", "Extra")
            .Key("PHASE", "CostCode");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCCostCodeSetupInitialListIndexRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The position in the cost code list of the first cost code at or after the key.</summary>
        public int GetInitialIndexValue(string key)
        {
            return GetAll().Count(c => string.CompareOrdinal(ListKey.Of(c.Job, c.Extra, c.CostCode), (key ?? string.Empty).TrimEnd()) < 0);
        }
    }
}
