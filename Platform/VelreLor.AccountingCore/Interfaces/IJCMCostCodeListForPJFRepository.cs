using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM cost code list for PJF repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCostCodeListForPJFRepository
    {
        /// <summary>The list of records by job and extra and group cost code.</summary>
        IEnumerable<JCMCostCodeListForPJF> GetListByJobAndExtraAndGroupCostCode(string p0, string p1, bool p2);
        /// <summary>The list of records by job and extra and group cost code.</summary>
        IEnumerable<JCMCostCodeListForPJF> GetListByJobAndExtraAndGroupCostCode(string p0, string p1, bool p2, int limit);
    }
}
