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
    /// IJCMCategoryListForPJFRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCategoryListForPJFRepository
    {
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMCategoryListForPJF> GetListByJobAndExtraAndCostCode(string p0, string p1, string p2);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMCategoryListForPJF> GetListByJobAndExtraAndCostCode(string p0, string p1, string p2, int limit);
    }
}
