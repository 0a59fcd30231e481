using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ key factory repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJKeyFactoryRepository
    {
        /// <summary>Increment index.</summary>
        PJKeyFactory IncrementIndex(PJKeyFactoryKey key);
    }
}
