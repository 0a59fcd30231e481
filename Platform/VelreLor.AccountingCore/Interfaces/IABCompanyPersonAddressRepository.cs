using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AB company person address repository: the members the services of part 014 call.
    /// </summary>
    public interface IABCompanyPersonAddressRepository : IEnhancedRepository<ABCompanyPersonAddress, ABCompanyPersonAddressKey>
    {
        /// <summary>Adds the record.</summary>
        void Add(object p0);
        /// <summary>The records by contact ID.</summary>
        IEnumerable<ABCompanyPersonAddress> GetByContactID(object p0);
    }
}
