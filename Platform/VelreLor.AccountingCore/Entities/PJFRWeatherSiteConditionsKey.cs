using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Weather Site Conditions record.
    /// </summary>
    public class PJFRWeatherSiteConditionsKey
    {
        /// <summary>Gets or sets the fr weather index.</summary>
        public double FR_Weather_Index { get; set; }
    }
}
