using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// CN contract item repository: the members the services of part 014 call.
    /// </summary>
    public interface ICNContractItemRepository : IEnhancedRepository<CNContractItem, CNContractItemKey>
    {
        /// <summary>The previous contract item.</summary>
        CNContractItem GetPreviousContractItem(CNContractItemKey key);
        /// <summary>Initialize.</summary>
        void Initialize(CNContractItem p0);
    }
}
