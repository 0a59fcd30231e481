using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Weather Site Conditions Full record, with the fields the services use.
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
