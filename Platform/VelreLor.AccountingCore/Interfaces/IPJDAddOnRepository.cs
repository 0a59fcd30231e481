using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJD add on repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDAddOnRepository : IEnhancedRepository<PJDAddOn, PJDAddOnKey>
    {
        /// <summary>The add on list.</summary>
        IEnumerable<PJDAddOn> GetAddOnList(double p0);
        /// <summary>The prefill list.</summary>
        List<PJDAddOn> GetPrefillList(double p0);
        /// <summary>Removes all the matching records.</summary>
        void RemoveMany(double p0, IEnumerable<double> items);
        /// <summary>Removes all the matching records.</summary>
        void RemoveMany(double p0);
    }
}
