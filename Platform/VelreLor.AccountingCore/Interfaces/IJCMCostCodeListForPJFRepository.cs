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
    /// IJCMCostCodeListForPJFRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCostCodeListForPJFRepository
    {
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMCostCodeListForPJF> GetListByJobAndExtraAndGroupCostCode(string p0, string p1, bool p2);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMCostCodeListForPJF> GetListByJobAndExtraAndGroupCostCode(string p0, string p1, bool p2, int limit);
    }
}
