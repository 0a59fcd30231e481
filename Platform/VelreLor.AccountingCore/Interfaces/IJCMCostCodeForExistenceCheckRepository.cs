using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM cost code for existence check repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCostCodeForExistenceCheckRepository
    {
        /// <summary>The list of records by job.</summary>
        IEnumerable<JCMCostCodeForExistenceCheck> GetListByJob(string p0);
        /// <summary>True when a matching record exists.</summary>
        bool Exists(string p0, string p1, string p2);
    }
}
