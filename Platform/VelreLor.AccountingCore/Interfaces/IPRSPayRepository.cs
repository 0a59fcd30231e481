using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PRS pay repository: the members the services of part 014 call.
    /// </summary>
    public interface IPRSPayRepository : IEnhancedRepository<PRSPay, PRSPayKey>
    {
        /// <summary>The list.</summary>
        IEnumerable<PRSPay> GetList();
        /// <summary>The list.</summary>
        IEnumerable<PRSPay> GetList(int p0);
        /// <summary>The pay ID select list.</summary>
        IEnumerable<PRSPay> GetPayIDSelectList(bool p0);
    }
}
