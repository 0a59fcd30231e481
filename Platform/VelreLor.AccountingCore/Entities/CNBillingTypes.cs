using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The cn billing types values the services name.
    /// </summary>
    public enum CNBillingTypes
    {
        /// <summary>Billed By Unit Price.</summary>
        BilledByUnitPrice = 0,
        /// <summary>Unit Only.</summary>
        UnitOnly = 1,
    }
}
