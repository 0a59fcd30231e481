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
    /// IJCStandardCostCodeRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCStandardCostCodeRepository
    {
        /// <summary>Member the callers use.</summary>
        void Add(JCStandardCostCode p0);
        /// <summary>Member the callers use.</summary>
        JCStandardCostCode Get(string p0);
        /// <summary>Member the callers use.</summary>
        void Remove(string p0);
        /// <summary>Member the callers use.</summary>
        void RemoveStandardCategoryFromAllStandardCostCodes(string p0);
        /// <summary>Member the callers use.</summary>
        void Update(JCStandardCostCode p0);
    }
}
