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
    /// IPJFRWeatherSiteConditionsRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRWeatherSiteConditionsRepository : IEnhancedRepository<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        PJFRWeatherSiteConditions Get(PJFRWeatherSiteConditionsKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRWeatherSiteConditions> GetListByFieldReport(object p0);
    }
}
