using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJFR weather site conditions repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRWeatherSiteConditionsRepository : IEnhancedRepository<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey>
    {
        /// <summary>Adds the record.</summary>
        void Add(object p0);
        /// <summary>The list of records by field report.</summary>
        IEnumerable<PJFRWeatherSiteConditions> GetListByFieldReport(object p0);
    }
}
