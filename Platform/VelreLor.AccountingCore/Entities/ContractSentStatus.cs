using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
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
