using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM cost code repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCostCodeRepository : IEnhancedRepository<JCMCostCode, JCMCostCodeKey>
    {
        /// <summary>The field length.</summary>
        int GetFieldLength<T>(string p0);
        /// <summary>The list of records by job.</summary>
        IEnumerable<JCMCostCode> GetListByJob(string p0);
        /// <summary>The list of records by job.</summary>
        IEnumerable<JCMCostCode> GetListByJob(string p0, int limit);
        /// <summary>The list of records by job and extra and group cost code.</summary>
        IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string p0, string p1, bool p2);
        /// <summary>The list of records by job and extra and group cost code.</summary>
        IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string p0, string p1, bool p2, int limit);
    }
}
