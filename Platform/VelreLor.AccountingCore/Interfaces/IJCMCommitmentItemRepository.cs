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
    /// IJCMCommitmentItemRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCommitmentItemRepository : IEnhancedRepository<JCMCommitmentItem, JCMCommitmentItemKey>
    {
        /// <summary>Member the callers use.</summary>
        JCMCommitmentItem Get(JCMCommitmentItemKey key);
        /// <summary>Member the callers use.</summary>
        void Add(JCMCommitmentItem p0);
        /// <summary>Member the callers use.</summary>
        JCMCommitmentItem GetByCommitmentItemDocIndex(double p0);
        /// <summary>Member the callers use.</summary>
        List<JCMCommitmentItem> GetCommitmentItems(string p0, string p1, string p2, string p3, string p4);
        /// <summary>Member the callers use.</summary>
        string GetLastItemNumber(string p0);
        /// <summary>Member the callers use.</summary>
        void Update(JCMCommitmentItem p0);
    }
}
