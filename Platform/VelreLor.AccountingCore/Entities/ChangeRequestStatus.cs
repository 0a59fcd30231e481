using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The change request status values the services name.
    /// </summary>
    public enum ChangeRequestStatus
    {
        /// <summary>Approved.</summary>
        Approved = 0,
        /// <summary>Approved Not Released.</summary>
        ApprovedNotReleased = 1,
        /// <summary>Approved Released.</summary>
        ApprovedReleased = 2,
        /// <summary>Denied.</summary>
        Denied = 3,
        /// <summary>Estimated.</summary>
        Estimated = 4,
        /// <summary>Estimating.</summary>
        Estimating = 5,
        /// <summary>Not Issued.</summary>
        NotIssued = 6,
        /// <summary>Priced.</summary>
        Priced = 7,
        /// <summary>Reviewed.</summary>
        Reviewed = 8,
        /// <summary>Submitted.</summary>
        Submitted = 9,
        /// <summary>Voided.</summary>
        Voided = 10,
    }
}
