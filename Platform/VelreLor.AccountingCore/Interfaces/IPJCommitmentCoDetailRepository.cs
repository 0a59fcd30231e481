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
    /// IPJCommitmentCoDetailRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJCommitmentCoDetailRepository : IEnhancedRepository<PJCommitmentCoDetail, PJCommitmentCoDetailKey>
    {
        /// <summary>Member the callers use.</summary>
        bool Exists(PJCommitmentCoDetailKey key);
        /// <summary>Member the callers use.</summary>
        PJCommitmentCoDetail Get(PJCommitmentCoDetailKey key);
        /// <summary>Member the callers use.</summary>
        PJCommitmentCoDetail Get(double p0);
        /// <summary>Member the callers use.</summary>
        void Update(PJCommitmentCoDetail p0);
    }
}
