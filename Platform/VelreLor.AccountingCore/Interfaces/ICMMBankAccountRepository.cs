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
    /// ICMMBankAccountRepository: the members the services of part 014 call.
    /// </summary>
    public interface ICMMBankAccountRepository
    {
        /// <summary>Member the callers use.</summary>
        CMMBankAccount Get(string p0);
        /// <summary>Member the callers use.</summary>
        System.Collections.Generic.IEnumerable<CMBankList> GetAllList();
    }
}
