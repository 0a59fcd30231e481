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
    /// IABCompanyRepository: the members the services of part 014 call.
    /// </summary>
    public interface IABCompanyRepository
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        ABCompany Get(string p0);
        /// <summary>Member the callers use.</summary>
        ABCompany Get(ABCompanyKey key);
    }
}
