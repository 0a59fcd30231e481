using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The status values the services name.
    /// </summary>
    public enum Status
    {
        /// <summary>Active.</summary>
        Active = 1,
        /// <summary>Open (a CN contract item's status code 3).</summary>
        Open = 3,
    }
}
