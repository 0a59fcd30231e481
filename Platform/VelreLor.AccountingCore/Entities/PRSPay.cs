using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PRS Pay record, with the fields the services use.
    /// </summary>
    public class PRSPay : EntityBase<PRSPayKey>
    {
        /// <summary>Gets or sets the pay type.</summary>
        public byte Pay_Type { get; set; }

        /// <summary>Gets or sets the salary.</summary>
        public bool Salary { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the jc category.</summary>
        public string JC_Category { get; set; }

        /// <summary>Gets or sets the pay id.</summary>
        public string Pay_ID { get; set; }
    }
}
