using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The change request pricing method values the services name.
    /// </summary>
    public enum ChangeRequestPricingMethod
    {
        /// <summary>Add Ons.</summary>
        AddOns = 0,
        /// <summary>None.</summary>
        None = 1,
    }
}
