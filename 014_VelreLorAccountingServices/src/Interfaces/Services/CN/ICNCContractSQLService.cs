/*
 * Returns the contracts for a job from a by-job view, and reports whether a given contract exists
 * as a bool.
 */
using Sage.SUDA.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Services.CN
{
    public interface ICNCContractSQLService
    {
        IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> GetContractsByJob(string job);
        bool CheckIfContractExists(string contract);
    }
}
