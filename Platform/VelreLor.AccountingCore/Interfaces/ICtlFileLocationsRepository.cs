using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Ctl file locations repository: the members the services of part 014 call.
    /// </summary>
    public interface ICtlFileLocationsRepository : IEnhancedRepository<CtlFileLocations, CtlFileLocationsKey>
    {
        /// <summary>True when a matching record exists.</summary>
        bool Exists(object p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(object p0);
    }
}
