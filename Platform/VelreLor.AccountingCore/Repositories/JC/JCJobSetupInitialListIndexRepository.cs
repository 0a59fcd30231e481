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
    /// The JobListFields records of table JCM_MASTER_JOB.
    /// </summary>
    public class JCJobSetupInitialListIndexRepository : PervasiveRepository<JobListFields, string>, IJCJobSetupInitialListIndexRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JobListFields), "JCM_MASTER_JOB")
            .Key("JOB", "Job");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCJobSetupInitialListIndexRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The position in the job list of the first job at or after the key.</summary>
        public int GetInitialIndexValue(string key)
        {
            return GetAll().Count(j => string.CompareOrdinal(j.Job.TrimEnd(), (key ?? string.Empty).TrimEnd()) < 0);
        }
    }
}
