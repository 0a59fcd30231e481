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
    /// IPJDCommitmentChangeOrderRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDCommitmentChangeOrderRepository : IEnhancedRepository<PJDCommitmentChangeOrder, PJDCommitmentChangeOrderKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(PJDCommitmentChangeOrder p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJDCommitmentChangeOrderKey key);
        /// <summary>Member the callers use.</summary>
        PJDCommitmentChangeOrder Get(PJDCommitmentChangeOrderKey key);
        /// <summary>Member the callers use.</summary>
        int GetLastCCONumberByCommitmentCOIndex(double p0);
        /// <summary>Member the callers use.</summary>
        void Remove(PJDCommitmentChangeOrderKey key);
        /// <summary>Member the callers use.</summary>
        void Update(PJDCommitmentChangeOrder p0);
    }
}
