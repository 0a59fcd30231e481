using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The jc billing levels values the services name.
    /// </summary>
    public enum JCBillingLevels
    {
        /// <summary>Top Cost Code.</summary>
        TopCostCode = 0,
    }
}
