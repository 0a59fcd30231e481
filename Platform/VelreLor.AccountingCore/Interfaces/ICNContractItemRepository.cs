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
    /// ICNContractItemRepository: the members the services of part 014 call.
    /// </summary>
    public interface ICNContractItemRepository : IEnhancedRepository<CNContractItem, CNContractItemKey>
    {
        /// <summary>Member the callers use.</summary>
        CNContractItem Get(CNContractItemKey key);
        /// <summary>Member the callers use.</summary>
        void Add(CNContractItem p0);
        /// <summary>Member the callers use.</summary>
        CNContractItem GetPreviousContractItem(CNContractItemKey key);
        /// <summary>Member the callers use.</summary>
        void Initialize(CNContractItem p0);
        /// <summary>Member the callers use.</summary>
        void Remove(CNContractItemKey key);
        /// <summary>Member the callers use.</summary>
        void Update(CNContractItem p0);
    }
}
