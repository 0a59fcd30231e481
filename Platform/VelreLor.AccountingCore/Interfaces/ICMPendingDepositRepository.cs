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
    /// ICMPendingDepositRepository: the members the services of part 014 call.
    /// </summary>
    public interface ICMPendingDepositRepository
    {
        /// <summary>Member the callers use.</summary>
        void Add(CMPendingDeposit p0);
        /// <summary>Member the callers use.</summary>
        void Remove(CMPendingDepositKey key);
    }
}
