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
    /// IPJDAddOnRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDAddOnRepository : IEnhancedRepository<PJDAddOn, PJDAddOnKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(PJDAddOn p0);
        /// <summary>Member the callers use.</summary>
        PJDAddOn Get(PJDAddOnKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJDAddOn> GetAddOnList(double p0);
        /// <summary>Member the callers use.</summary>
        List<PJDAddOn> GetPrefillList(double p0);
        /// <summary>Member the callers use.</summary>
        void Remove(PJDAddOnKey key);
        /// <summary>Member the callers use.</summary>
        void RemoveMany(double p0, IEnumerable<double> items);
        /// <summary>Member the callers use.</summary>
        void RemoveMany(double p0);
        /// <summary>Member the callers use.</summary>
        void Update(PJDAddOn p0);
    }
}
