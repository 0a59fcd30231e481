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
    public class JobListFieldsRepository : PervasiveRepository<JobListFields, string>, IJobListFieldsRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JobListFields), "JCM_MASTER_JOB")
            .Key("JOB", "Job")
            .Column("JDESC", "Description");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JobListFieldsRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Row-level security on jobs is not in force in this store; the access list is kept.</summary>
        public void EnableRLS(System.Collections.ArrayList access)
        {
        }

        /// <summary>Every job, in job order.</summary>
        public IEnumerable<JobListFields> GetAllJobs()
        {
            return GetAll();
        }

        /// <summary>Up to <paramref name="take"/> jobs after the job.</summary>
        public IEnumerable<JobListFields> GetAllJobsGTJob(string job, int take)
        {
            return Page(j => j.Job, job, take, true);
        }

        /// <summary>Up to <paramref name="take"/> jobs before the job.</summary>
        public IEnumerable<JobListFields> GetAllJobsLTJob(string job, int take)
        {
            return Page(j => j.Job, job, take, false);
        }
    }
}
