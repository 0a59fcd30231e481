using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// JC cost code list repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCCostCodeListRepository
    {
        /// <summary>Cost code exists for job.</summary>
        bool CostCodeExistsForJob(string p0);
        /// <summary>The matching record, or null when there is none.</summary>
        JCCostCodeList Get(JCJobCostCodeKey key);
        /// <summary>All JC cost code list.</summary>
        IEnumerable<JCCostCodeList> GetAllJCCostCodeList();
        /// <summary>All job cost codes GT key.</summary>
        IEnumerable<JCCostCodeList> GetAllJobCostCodesGTKey(JCJobCostCodeKey key, int p1);
        /// <summary>All job cost codes LT key.</summary>
        IEnumerable<JCCostCodeList> GetAllJobCostCodesLTKey(JCJobCostCodeKey key, int p1);
        /// <summary>The JC cost code list by joband extra.</summary>
        IEnumerable<JCCostCodeList> GetJCCostCodeListByJobandExtra(string p0, string p1);
    }
}
