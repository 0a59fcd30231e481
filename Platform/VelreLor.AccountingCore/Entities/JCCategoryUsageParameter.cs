using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The jc category usage parameter values the services name.
    /// </summary>
    public enum JCCategoryUsageParameter
    {
        /// <summary>Standard.</summary>
        Standard = 0,
    }
}
