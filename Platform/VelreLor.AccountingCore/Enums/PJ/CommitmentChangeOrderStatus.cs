using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The commitment change order status values the services name.
    /// </summary>
    public enum CommitmentChangeOrderStatus
    {
        /// <summary>Approved.</summary>
        Approved = 2,
        /// <summary>Pending.</summary>
        Pending = 1,
    }
}
