using System;
using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Job list fields repository: the members the services of part 014 call.
    /// </summary>
    public interface IJobListFieldsRepository
    {
        /// <summary>Enable RLS.</summary>
        void EnableRLS(ArrayList p0);
        /// <summary>The matching record, or null when there is none.</summary>
        JobListFields Get(string p0);
        /// <summary>All jobs.</summary>
        IEnumerable<JobListFields> GetAllJobs();
        /// <summary>All jobs GT job.</summary>
        IEnumerable<JobListFields> GetAllJobsGTJob(string p0, int p1);
        /// <summary>All jobs LT job.</summary>
        IEnumerable<JobListFields> GetAllJobsLTJob(string p0, int p1);
    }
}
