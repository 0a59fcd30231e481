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
    /// IPJDCommitmentChangeOrderDetailRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDCommitmentChangeOrderDetailRepository : IEnhancedRepository<PJDCommitmentChangeOrderDetail, PJDCommitmentChangeOrderDetailKey>
    {
        /// <summary>Member the callers use.</summary>
        PJDCommitmentChangeOrderDetail AddWithReturn(PJDCommitmentChangeOrderDetail p0);
        /// <summary>Member the callers use.</summary>
        PJDCommitmentChangeOrderDetail Get(PJDCommitmentChangeOrderDetailKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJDCommitmentChangeOrderDetail> GetByCommitmentCOIndex(double p0);
        /// <summary>Member the callers use.</summary>
        void Remove(PJDCommitmentChangeOrderDetailKey key);
        /// <summary>Member the callers use.</summary>
        void Update(PJDCommitmentChangeOrderDetail p0);
    }
}
