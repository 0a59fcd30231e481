using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// CM pending deposit repository: the members the services of part 014 call.
    /// </summary>
    public interface ICMPendingDepositRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(CMPendingDeposit p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(CMPendingDepositKey key);
    }
}
