using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// CN contract item derived repository: the members the services of part 014 call.
    /// </summary>
    public interface ICNContractItemDerivedRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(CNContractItemDerived p0);
        /// <summary>Initialize.</summary>
        void Initialize(CNContractItemDerived p0);
    }
}
