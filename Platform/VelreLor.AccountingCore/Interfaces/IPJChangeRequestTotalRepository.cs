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
    /// IPJChangeRequestTotalRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJChangeRequestTotalRepository : IEnhancedRepository<PJChangeRequestTotal, PJChangeRequestTotalKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(PJChangeRequestTotal p0);
        /// <summary>Member the callers use.</summary>
        PJChangeRequestTotal Get(PJChangeRequestTotalKey key);
        /// <summary>Member the callers use.</summary>
        void Remove(PJChangeRequestTotalKey key);
    }
}
