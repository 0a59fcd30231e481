using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The contact usage type values the services name.
    /// </summary>
    public enum ContactUsageType
    {
        /// <summary>Misc.</summary>
        Misc = 0,
        /// <summary>Vendor.</summary>
        Vendor = 1,
    }
}
