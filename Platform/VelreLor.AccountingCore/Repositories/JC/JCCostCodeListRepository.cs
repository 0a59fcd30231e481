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
    public class JCCostCodeListRepository : PervasiveRepository<JCCostCodeList, JCJobCostCodeKey>, IJCCostCodeListRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCCostCodeList), "JCM_MASTER_COST_CODE")
            .Key("PJOB", "Job")
            .Key("PEXTRA", "Extra")
            .Key("PHASE", "CostCode")
            .Column("PDESC", "Description");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCCostCodeListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>True when the job has cost codes.</summary>
        public bool CostCodeExistsForJob(string job)
        {
            return Where(c => PervasiveTable.SameValue(c.Job, job)).Any();
        }

        /// <summary>Every cost code.</summary>
        public IEnumerable<JCCostCodeList> GetAllJCCostCodeList()
        {
            return GetAll();
        }

        /// <summary>Up to <paramref name="take"/> cost codes after the key.</summary>
        public IEnumerable<JCCostCodeList> GetAllJobCostCodesGTKey(JCJobCostCodeKey key, int take)
        {
            return Page(c => ListKey.Of(c.Job, c.Extra, c.CostCode), ListKey.Of(key.Job, key.Extra, key.CostCode), take, true);
        }

        /// <summary>Up to <paramref name="take"/> cost codes before the key.</summary>
        public IEnumerable<JCCostCodeList> GetAllJobCostCodesLTKey(JCJobCostCodeKey key, int take)
        {
            return Page(c => ListKey.Of(c.Job, c.Extra, c.CostCode), ListKey.Of(key.Job, key.Extra, key.CostCode), take, false);
        }

        /// <summary>The cost codes of a job's extra.</summary>
        public IEnumerable<JCCostCodeList> GetJCCostCodeListByJobandExtra(string job, string extra)
        {
            return Where(c => PervasiveTable.SameValue(c.Job, job) && PervasiveTable.SameValue(c.Extra, extra));
        }
    }
}
