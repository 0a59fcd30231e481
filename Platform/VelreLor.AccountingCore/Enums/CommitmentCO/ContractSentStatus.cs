using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.CommitmentCO
{
    /// <summary>
    /// The contract sent status values the services name.
    /// </summary>
    public enum ContractSentStatus
    {
        /// <summary>Not Sent.</summary>
        NotSent = 0,
    }
}
