using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The Job All Fields record, with the fields the services use.
    /// </summary>
    public class JobAllFields
    {
        /// <summary>Gets or sets the billing method.</summary>
        public short BillingMethod { get; set; }

        /// <summary>Gets or sets the use pj change management.</summary>
        public bool UsePJChangeManagement { get; set; }

        /// <summary>Gets or sets the extras.</summary>
        public short Extras { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }
    }
}
