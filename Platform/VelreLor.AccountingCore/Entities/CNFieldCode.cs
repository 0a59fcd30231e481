using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The cn field code values the services name.
    /// </summary>
    public enum CNFieldCode
    {
        /// <summary>CONTRACT.</summary>
        CONTRACT = 0,
        /// <summary>CONTRACTITEM.</summary>
        CONTRACTITEM = 1,
    }
}
