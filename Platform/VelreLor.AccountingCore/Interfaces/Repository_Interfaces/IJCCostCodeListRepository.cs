using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// IJCCostCodeListRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCCostCodeListRepository
    {
        /// <summary>Member the callers use.</summary>
        bool CostCodeExistsForJob(string p0);
        /// <summary>Member the callers use.</summary>
        JCCostCodeList Get(JCJobCostCodeKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCCostCodeList> GetAllJCCostCodeList();
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCCostCodeList> GetAllJobCostCodesGTKey(JCJobCostCodeKey key, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCCostCodeList> GetAllJobCostCodesLTKey(JCJobCostCodeKey key, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCCostCodeList> GetJCCostCodeListByJobandExtra(string p0, string p1);
    }
}
