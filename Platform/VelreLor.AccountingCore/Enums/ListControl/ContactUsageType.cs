using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.ListControl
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
