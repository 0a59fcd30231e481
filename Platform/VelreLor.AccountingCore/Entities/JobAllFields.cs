using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Job All Fields record as the services use it.
    /// </summary>
    public class JobAllFields
    {
        /// <summary>Gets or sets the billing method.</summary>
        public short BillingMethod { get; set; }

        /// <summary>Gets or sets the use pj change management.</summary>
        public bool UsePJChangeManagement { get; set; }

        /// <summary>Gets or sets the extras.</summary>
        public short Extras { get; set; }
    }
}
