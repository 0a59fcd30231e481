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
    /// IJCMCostCodeForExistenceCheckRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCostCodeForExistenceCheckRepository
    {
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMCostCodeForExistenceCheck> GetListByJob(string p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(string p0, string p1, string p2);
    }
}
