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
    /// IJCJobCostCodeRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCJobCostCodeRepository : IEnhancedRepository<JCJobCostCode, JCJobCostCodeKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(JCJobCostCode p0);
        /// <summary>Member the callers use.</summary>
        JCJobCostCode Get(JCJobCostCodeKey key);
        /// <summary>Member the callers use.</summary>
        void Initialize(JCJobCostCode p0);
        /// <summary>Member the callers use.</summary>
        void Remove(JCJobCostCodeKey key);
        /// <summary>Member the callers use.</summary>
        void Update(JCJobCostCode p0);
    }
}
