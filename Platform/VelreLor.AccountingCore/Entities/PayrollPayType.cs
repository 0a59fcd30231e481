using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The payroll pay type values the services name.
    /// </summary>
    public enum PayrollPayType
    {
        /// <summary>Hourly.</summary>
        Hourly = 0,
        /// <summary>Lump Sum.</summary>
        Lump_Sum = 1,
    }
}
