using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The pjd change request estimate status values the services name.
    /// </summary>
    public enum PJDChangeRequestEstimateStatus
    {
        /// <summary>Approved Estimate.</summary>
        ApprovedEstimate = 0,
        /// <summary>Pending Estimate.</summary>
        PendingEstimate = 1,
    }
}
