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
    /// IABCompanyTradeRepository: the members the services of part 014 call.
    /// </summary>
    public interface IABCompanyTradeRepository
    {
        /// <summary>Member the callers use.</summary>
        void Add(ABCompanyTrade p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ABCompanyTrade> GetByContactID(object p0);
    }
}
