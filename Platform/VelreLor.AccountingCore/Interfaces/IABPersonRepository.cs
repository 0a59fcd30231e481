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
    /// IABPersonRepository: the members the services of part 014 call.
    /// </summary>
    public interface IABPersonRepository
    {
        /// <summary>Member the callers use.</summary>
        ABPerson Get(string p0);
        /// <summary>Member the callers use.</summary>
        ABPerson Get(ABPersonKey key);
    }
}
