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
    /// IPRSPayRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPRSPayRepository : IEnhancedRepository<PRSPay, PRSPayKey>
    {
        /// <summary>Member the callers use.</summary>
        PRSPay Get(PRSPayKey key);
        /// <summary>Member the callers use.</summary>
        void Add(PRSPay p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PRSPay> GetList();
        /// <summary>Member the callers use.</summary>
        IEnumerable<PRSPay> GetList(int p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PRSPay> GetPayIDSelectList(bool p0);
        /// <summary>Member the callers use.</summary>
        void Remove(PRSPayKey key);
        /// <summary>Member the callers use.</summary>
        void Update(PRSPay p0);
    }
}
