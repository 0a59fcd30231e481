using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJD commitment change order detail repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDCommitmentChangeOrderDetailRepository : IEnhancedRepository<PJDCommitmentChangeOrderDetail, PJDCommitmentChangeOrderDetailKey>
    {
        /// <summary>Add with return.</summary>
        PJDCommitmentChangeOrderDetail AddWithReturn(PJDCommitmentChangeOrderDetail p0);
        /// <summary>The records by commitment CO index.</summary>
        List<PJDCommitmentChangeOrderDetail> GetByCommitmentCOIndex(double p0);
    }
}
