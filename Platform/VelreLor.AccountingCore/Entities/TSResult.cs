using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The ts result values the services name.
    /// </summary>
    public enum TSResult
    {
        /// <summary>Error.</summary>
        Error = 0,
    }
}
