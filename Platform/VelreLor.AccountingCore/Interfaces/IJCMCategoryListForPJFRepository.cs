using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM category list for PJF repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCategoryListForPJFRepository
    {
        /// <summary>The list of records by job and extra and cost code.</summary>
        IEnumerable<JCMCategoryListForPJF> GetListByJobAndExtraAndCostCode(string p0, string p1, string p2);
        /// <summary>The list of records by job and extra and cost code.</summary>
        IEnumerable<JCMCategoryListForPJF> GetListByJobAndExtraAndCostCode(string p0, string p1, string p2, int limit);
    }
}
