using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The daily entry control values the services name.
    /// </summary>
    public enum DailyEntryControl
    {
        /// <summary>Required.</summary>
        Required = 0,
    }
}
