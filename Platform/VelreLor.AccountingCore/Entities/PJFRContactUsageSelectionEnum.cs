using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The pjfr contact usage selection enum values the services name.
    /// </summary>
    public enum PJFRContactUsageSelectionEnum
    {
        /// <summary>FR Material Freight Company.</summary>
        FRMaterialFreightCompany = 0,
        /// <summary>FR Material Purchased From.</summary>
        FRMaterialPurchasedFrom = 1,
        /// <summary>FR Material Received By.</summary>
        FRMaterialReceivedBy = 2,
    }
}
