using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.ListControl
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
