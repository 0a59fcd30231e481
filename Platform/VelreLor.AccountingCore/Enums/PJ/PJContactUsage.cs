using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The pj contact usage values the services name.
    /// </summary>
    public enum PJContactUsage
    {
        /// <summary>Commitment.</summary>
        Commitment = 0,
        /// <summary>Commitment Job.</summary>
        Commitment_Job = 1,
        /// <summary>Commitment Vendor.</summary>
        Commitment_Vendor = 2,
    }
}
