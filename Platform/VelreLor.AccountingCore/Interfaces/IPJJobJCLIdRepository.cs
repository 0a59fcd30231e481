using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ job JCL id repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJJobJCLIdRepository : IEnhancedRepository<PJJobJCLId, PJJobJCLIdKey>
    {
        /// <summary>The records by job number.</summary>
        PJJobJCLId GetByJobNumber(string p0);
    }
}
