using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AB company repository: the members the services of part 014 call.
    /// </summary>
    public interface IABCompanyRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(object p0);
        /// <summary>The matching record, or null when there is none.</summary>
        ABCompany Get(string p0);
        /// <summary>The matching record, or null when there is none.</summary>
        ABCompany Get(ABCompanyKey key);
    }
}
