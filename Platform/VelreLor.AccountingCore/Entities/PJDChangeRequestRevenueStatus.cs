using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The revenue statuses of a change request, in the numbers of its status: the pending price buckets 1 to 4
    /// (not issued, potential, submitted, verbal okay) and the approved statuses 5 to 7.
    /// </summary>
    public enum PJDChangeRequestRevenueStatus
    {
        /// <summary>Approved.</summary>
        Approved = 7,
        /// <summary>Approved Not Released.</summary>
        ApprovedNotReleased = 5,
        /// <summary>Approved Released.</summary>
        ApprovedReleased = 6,
        /// <summary>INFORMATION.</summary>
        INFORMATION = 1,
        /// <summary>PAY WHEN AUTHORIZED AND PAID.</summary>
        PAY_WHEN_AUTHORIZED_AND_PAID = 4,
        /// <summary>PAY WHEN BILLED.</summary>
        PAY_WHEN_BILLED = 2,
        /// <summary>PAY WHEN PAID.</summary>
        PAY_WHEN_PAID = 3,
    }
}
