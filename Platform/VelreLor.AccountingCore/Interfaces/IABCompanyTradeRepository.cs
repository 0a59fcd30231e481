using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AB company trade repository: the members the services of part 014 call.
    /// </summary>
    public interface IABCompanyTradeRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(ABCompanyTrade p0);
        /// <summary>The records by contact ID.</summary>
        IEnumerable<ABCompanyTrade> GetByContactID(object p0);
    }
}
