using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.TextList
{
    /// <summary>
    /// The change request pricing method values the services name.
    /// </summary>
    public enum ChangeRequestPricingMethod
    {
        /// <summary>Add Ons.</summary>
        AddOns = 1,
        /// <summary>None.</summary>
        None = 0,
    }
}
