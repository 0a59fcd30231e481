using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The contact usage values the services name, as stored (DCTYPE; a field report's preparer is 11, prepared by).
    /// </summary>
    public enum ContactUsage
    {
        /// <summary>Field Report Contact.</summary>
        FieldReportContact = 11,
    }
}
