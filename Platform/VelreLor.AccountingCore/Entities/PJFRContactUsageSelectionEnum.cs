using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The usages of a material's contacts as stored (DCTYPE): received by 21, freight company 22, purchased from 23.
    /// </summary>
    public enum PJFRContactUsageSelectionEnum
    {
        /// <summary>FR Material Freight Company.</summary>
        FRMaterialFreightCompany = 22,
        /// <summary>FR Material Purchased From.</summary>
        FRMaterialPurchasedFrom = 23,
        /// <summary>FR Material Received By.</summary>
        FRMaterialReceivedBy = 21,
    }
}
