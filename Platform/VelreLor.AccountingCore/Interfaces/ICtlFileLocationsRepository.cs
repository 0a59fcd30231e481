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
    /// ICtlFileLocationsRepository: the members the services of part 014 call.
    /// </summary>
    public interface ICtlFileLocationsRepository : IEnhancedRepository<CtlFileLocations, CtlFileLocationsKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(CtlFileLocations p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(object p0);
        /// <summary>Member the callers use.</summary>
        CtlFileLocations Get(CtlFileLocationsKey key);
        /// <summary>Member the callers use.</summary>
        void Remove(object p0);
        /// <summary>Member the callers use.</summary>
        void Update(CtlFileLocations p0);
    }
}
