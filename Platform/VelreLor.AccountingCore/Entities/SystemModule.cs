using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The system module values the services name.
    /// </summary>
    public enum SystemModule
    {
        /// <summary>GL.</summary>
        GL = 0,
    }
}
