using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Work Activities record.
    /// </summary>
    public class PJFRWorkActivitiesKey
    {
        /// <summary>Gets or sets the wrk activity index.</summary>
        public double Wrk_Activity_Index { get; set; }
    }
}
