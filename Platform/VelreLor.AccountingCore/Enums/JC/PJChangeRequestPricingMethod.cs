using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The pj change request pricing method values the services name.
    /// </summary>
    public enum PJChangeRequestPricingMethod
    {
        /// <summary>Rate Table.</summary>
        RateTable = 0,
    }
}
