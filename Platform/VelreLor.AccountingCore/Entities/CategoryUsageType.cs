using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The category usage type values the services name.
    /// </summary>
    public enum CategoryUsageType
    {
        /// <summary>Use Standard Category.</summary>
        UseStandardCategory = 0,
    }
}
