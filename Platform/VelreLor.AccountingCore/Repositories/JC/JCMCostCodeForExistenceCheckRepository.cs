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
    /// The JCMCostCodeForExistenceCheck records of table JCM_MASTER_COST_CODE.
    /// </summary>
    public class JCMCostCodeForExistenceCheckRepository : PervasiveRepository<JCMCostCodeForExistenceCheck, JCMCostCodeKey>, IJCMCostCodeForExistenceCheckRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMCostCodeForExistenceCheck), "JCM_MASTER_COST_CODE")
            .Key("PJOB", "Job")
            .Key("PEXTRA", "Extra")
            .Key("PHASE", "Cost_Code")
            .Column("PCTYPE", "Accumulate_As");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMCostCodeForExistenceCheckRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The cost codes of a job.</summary>
        public IEnumerable<JCMCostCodeForExistenceCheck> GetListByJob(string job)
        {
            return Where(c => PervasiveTable.SameValue(c.Job, job));
        }

        /// <summary>True when the job's extra has the cost code.</summary>
        public bool Exists(string job, string extra, string costCode)
        {
            return Table.Find(job, extra, costCode) != null;
        }
    }
}
