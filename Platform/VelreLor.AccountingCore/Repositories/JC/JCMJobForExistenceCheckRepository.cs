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
    public class JCMJobForExistenceCheckRepository : PervasiveRepository<JobListFields, string>, IJCMJobForExistenceCheckRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JobListFields), "JCM_MASTER_JOB")
            .Key("JOB", "Job");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMJobForExistenceCheckRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}
