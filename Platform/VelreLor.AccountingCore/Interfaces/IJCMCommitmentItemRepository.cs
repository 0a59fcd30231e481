using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM commitment item repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCommitmentItemRepository : IEnhancedRepository<JCMCommitmentItem, JCMCommitmentItemKey>
    {
        /// <summary>The records by commitment item doc index.</summary>
        JCMCommitmentItem GetByCommitmentItemDocIndex(double p0);
        /// <summary>The commitment items.</summary>
        List<JCMCommitmentItem> GetCommitmentItems(string p0, string p1, string p2, string p3, string p4);
        /// <summary>The last item number.</summary>
        string GetLastItemNumber(string p0);
    }
}
