using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// CM bank list repository: the members the services of part 014 call.
    /// </summary>
    public interface ICMBankListRepository
    {
        /// <summary>All CM bank list.</summary>
        IEnumerable<CMBankList> GetAllCMBankList();
    }
}
