using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The cn object status values the services name.
    /// </summary>
    public enum CNObjectStatus
    {
        /// <summary>Open (an item added through the services).</summary>
        Open = 3,
        /// <summary>Approved (above the statuses not yet approved, which JC transactions refuse).</summary>
        Approved = 4,
    }
}
