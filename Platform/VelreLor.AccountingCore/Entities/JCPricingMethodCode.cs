using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The jc pricing method code values the services name.
    /// </summary>
    public enum JCPricingMethodCode
    {
        /// <summary>Quantity.</summary>
        Quantity = 0,
        /// <summary>Unit.</summary>
        Unit = 1,
    }
}
