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
    /// IJCStandardCostCodeListRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCStandardCostCodeListRepository
    {
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCStandardCostCodeList> GetAllJCStandardCostCodeListGTKey(string p0, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCStandardCostCodeList> GetAllJCStandardCostCodeListLTKey(string p0, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCStandardCostCodeList> GetAllStandardCostCodes();
    }
}
