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
    /// IEnhancedRepository: the members the services of part 014 call.
    /// </summary>
    public interface IEnhancedRepository<TEntity, TEntityKey>
    {
        /// <summary>Member the callers use.</summary>
        bool Exists(TEntityKey p0);
        /// <summary>Member the callers use.</summary>
        PJRFI Get(PJRFIKey p0);
        /// <summary>Member the callers use.</summary>
        object Get(TEntityKey p0);
    }
}
