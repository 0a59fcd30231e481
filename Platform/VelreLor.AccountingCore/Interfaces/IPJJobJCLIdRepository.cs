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
    /// IPJJobJCLIdRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJJobJCLIdRepository : IEnhancedRepository<PJJobJCLId, PJJobJCLIdKey>
    {
        /// <summary>Member the callers use.</summary>
        PJJobJCLId Get(PJJobJCLIdKey key);
        /// <summary>Member the callers use.</summary>
        PJJobJCLId GetByJobNumber(string p0);
    }
}
