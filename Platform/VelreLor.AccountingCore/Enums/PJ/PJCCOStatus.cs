using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The pjcco status values the services name.
    /// </summary>
    public enum PJCCOStatus
    {
        /// <summary>Approved.</summary>
        Approved = 2,
        /// <summary>Open.</summary>
        Open = 0,
        /// <summary>Pending.</summary>
        Pending = 1,
        /// <summary>Reject.</summary>
        Reject = 3,
        /// <summary>Void.</summary>
        Void = 4,
    }
}
