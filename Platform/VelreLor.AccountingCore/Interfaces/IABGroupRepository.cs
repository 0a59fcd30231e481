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
    /// IABGroupRepository: the members the services of part 014 call.
    /// </summary>
    public interface IABGroupRepository : IEnhancedRepository<ABGroup, ABGroupKey>
    {
        /// <summary>Member the callers use.</summary>
        ABGroup Get(ABGroupKey key);
        /// <summary>Member the callers use.</summary>
        void Add(ABGroup p0);
    }
}
