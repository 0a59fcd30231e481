using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// TX tax group list repository: the members the services of part 014 call.
    /// </summary>
    public interface ITXTaxGroupListRepository
    {
        /// <summary>All TX tax group list.</summary>
        IEnumerable<TXTaxGroupList> GetAllTXTaxGroupList();
    }
}
