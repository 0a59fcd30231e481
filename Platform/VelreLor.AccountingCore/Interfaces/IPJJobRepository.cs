using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ job repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJJobRepository : IEnhancedRepository<PJJob, PJJobKey>
    {
        /// <summary>Add and ignore auth failure.</summary>
        void AddAndIgnoreAuthFailure(PJJob p0);
        /// <summary>The matching record, or null when there is none.</summary>
        PJJob Get(double p0);
        /// <summary>All PJ jobs.</summary>
        IEnumerable<PJJob> GetAllPJJobs();
        /// <summary>The records by jc job.</summary>
        PJJob GetByJcJob(string p0);
        /// <summary>The PJ job.</summary>
        PJJob GetPJJob(string p0);
        /// <summary>Job RLS access denied.</summary>
        bool JobRLSAccessDenied(string p0);
    }
}
