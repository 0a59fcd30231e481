using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JCM Cost Code For Existence Check record, with the fields the services use.
    /// </summary>
    public class JCMCostCodeForExistenceCheck
    {
        /// <summary>Gets or sets the accumulate as.</summary>
        public short Accumulate_As { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string Cost_Code { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }
    }
}
