using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The cn object status values the services name.
    /// </summary>
    public enum CNObjectStatus
    {
        /// <summary>Approved.</summary>
        Approved = 0,
        /// <summary>Open (an item added through the services).</summary>
        Open = 3,
    }
}
