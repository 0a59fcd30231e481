using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// PJFR Weather Site Conditions Full record as the services use it.
    /// </summary>
    public class PJFRWeatherSiteConditionsFull : PJFRObservationBase<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey>
    {
        /// <summary>Gets or sets the weather site conditions (the observation entity).</summary>
        public PJFRWeatherSiteConditions WeatherSiteConditions
        {
            get { return Entity; }
            set { Entity = value; }
        }
    }
}
