using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The jc cost account group values the services name.
    /// </summary>
    public enum JCCostAccountGroup
    {
        /// <summary>A.</summary>
        A = 0,
        /// <summary>B.</summary>
        B = 1,
        /// <summary>C.</summary>
        C = 2,
    }
}
