using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a JCM Cost Code record.
    /// </summary>
    public class JCMCostCodeKey
    {
        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }
    }
}
