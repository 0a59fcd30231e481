using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The grid line type values the services name.
    /// </summary>
    public enum GridLineType
    {
        /// <summary>Lump Sum Priced Detail Line.</summary>
        LumpSumPricedDetailLine = 0,
    }
}
