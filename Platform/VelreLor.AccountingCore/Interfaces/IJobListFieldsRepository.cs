using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJobListFieldsRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJobListFieldsRepository
    {
        /// <summary>Member the callers use.</summary>
        void EnableRLS(ArrayList p0);
        /// <summary>Member the callers use.</summary>
        JobListFields Get(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JobListFields> GetAllJobs();
        /// <summary>Member the callers use.</summary>
        IEnumerable<JobListFields> GetAllJobsGTJob(string p0, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JobListFields> GetAllJobsLTJob(string p0, int p1);
    }
}
