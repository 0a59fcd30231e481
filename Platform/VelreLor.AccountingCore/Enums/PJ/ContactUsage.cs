using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The contact usage values the services name.
    /// </summary>
    public enum ContactUsage
    {
        /// <summary>Field Report Contact.</summary>
        FieldReportContact = 0,
    }
}
