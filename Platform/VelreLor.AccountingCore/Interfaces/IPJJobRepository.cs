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
    /// IPJJobRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJJobRepository : IEnhancedRepository<PJJob, PJJobKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(PJJob p0);
        /// <summary>Member the callers use.</summary>
        void AddAndIgnoreAuthFailure(PJJob p0);
        /// <summary>Member the callers use.</summary>
        PJJob Get(double p0);
        /// <summary>Member the callers use.</summary>
        PJJob Get(PJJobKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJJob> GetAllPJJobs();
        /// <summary>Member the callers use.</summary>
        PJJob GetByJcJob(string p0);
        /// <summary>Member the callers use.</summary>
        PJJob GetPJJob(string p0);
        /// <summary>Member the callers use.</summary>
        bool JobRLSAccessDenied(string p0);
        /// <summary>Member the callers use.</summary>
        void Update(PJJob p0);
    }
}
