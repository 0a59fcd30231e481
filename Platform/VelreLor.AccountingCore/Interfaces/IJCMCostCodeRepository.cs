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
    /// IJCMCostCodeRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCostCodeRepository : IEnhancedRepository<JCMCostCode, JCMCostCodeKey>
    {
        /// <summary>Member the callers use.</summary>
        int GetFieldLength<T>(string p0);
        /// <summary>Member the callers use.</summary>
        void Add(JCMCostCode p0);
        /// <summary>Member the callers use.</summary>
        JCMCostCode Get(JCMCostCodeKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMCostCode> GetListByJob(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMCostCode> GetListByJob(string p0, int limit);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string p0, string p1, bool p2);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string p0, string p1, bool p2, int limit);
        /// <summary>Member the callers use.</summary>
        void Remove(JCMCostCodeKey key);
        /// <summary>Member the callers use.</summary>
        void Update(JCMCostCode p0);
    }
}
