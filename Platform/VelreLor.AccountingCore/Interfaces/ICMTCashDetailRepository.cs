using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// CMT cash detail repository: the members the services of part 014 call.
    /// </summary>
    public interface ICMTCashDetailRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(CMTCashDetail p0);
    }
}
