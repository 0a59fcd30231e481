using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// PRS Cost Code WC record as the services use it.
    /// </summary>
    public class PRSCostCodeWC
    {
        /// <summary>Gets or sets the group.</summary>
        public string Group { get; set; }
    }
}
