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
        /// <summary>Commitment Job: a commitment change order's To contact (stored as Secondary).</summary>
        Commitment_Job = 1,
        /// <summary>Commitment Vendor: a commitment change order's From contact (stored as Primary).</summary>
        Commitment_Vendor = 3,
    }
}
