using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// CMM bank account repository: the members the services of part 014 call.
    /// </summary>
    public interface ICMMBankAccountRepository
    {
        /// <summary>The matching record, or null when there is none.</summary>
        CMMBankAccount Get(string p0);
        /// <summary>All list.</summary>
        System.Collections.Generic.IEnumerable<CMBankList> GetAllList();
    }
}
