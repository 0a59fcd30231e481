using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The AP Tax Usage record, with the fields the services use.
    /// </summary>
    public class APTaxUsage
    {
        /// <summary>Gets or sets the tax usage string.</summary>
        public string TaxUsage_String { get; set; }

        /// <summary>Gets or sets the tax usage type.</summary>
        public APTaxUsage.TaxUsageTypes TaxUsageType { get; set; }

        /// <summary>Gets or sets the using taxes.</summary>
        public bool UsingTaxes { get; set; }

        /// <summary>
        /// The tax usage types values the services name.
        /// </summary>
        public enum TaxUsageTypes
        {
            /// <summary>Actual Taxand Liability.</summary>
            ActualTaxandLiability = 2,
            /// <summary>Actual Tax Only.</summary>
            ActualTaxOnly = 1,
            /// <summary>Not Used.</summary>
            NotUsed = 0,
        }
    }
}
