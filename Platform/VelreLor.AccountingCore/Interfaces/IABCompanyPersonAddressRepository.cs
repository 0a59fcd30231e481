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
    /// IABCompanyPersonAddressRepository: the members the services of part 014 call.
    /// </summary>
    public interface IABCompanyPersonAddressRepository : IEnhancedRepository<ABCompanyPersonAddress, ABCompanyPersonAddressKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        ABCompanyPersonAddress Get(ABCompanyPersonAddressKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ABCompanyPersonAddress> GetByContactID(object p0);
    }
}
