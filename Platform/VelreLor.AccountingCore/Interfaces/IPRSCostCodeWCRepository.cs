using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PRS cost code WC repository: the members the services of part 014 call.
    /// </summary>
    public interface IPRSCostCodeWCRepository
    {
        /// <summary>The all.</summary>
        IEnumerable<PRSCostCodeWC> GetAll();
    }
}
