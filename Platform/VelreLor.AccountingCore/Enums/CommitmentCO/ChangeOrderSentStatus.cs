using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.CommitmentCO
{
    /// <summary>
    /// The change order sent status values the services name.
    /// </summary>
    public enum ChangeOrderSentStatus
    {
        /// <summary>Not Sent.</summary>
        NotSent = 0,
    }
}
