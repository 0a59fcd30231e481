using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC job cost code repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCJobCostCodeRepository : IEnhancedRepository<JCJobCostCode, JCJobCostCodeKey>
    {
        /// <summary>Initialize.</summary>
        void Initialize(JCJobCostCode p0);
    }
}
