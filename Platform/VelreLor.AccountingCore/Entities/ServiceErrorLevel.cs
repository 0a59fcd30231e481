using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The service error level values the services name.
    /// </summary>
    public enum ServiceErrorLevel
    {
        /// <summary>Warning.</summary>
        Warning = 0,
    }
}
