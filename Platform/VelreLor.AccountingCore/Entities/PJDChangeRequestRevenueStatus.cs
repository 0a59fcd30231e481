using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The pjd change request revenue status values the services name.
    /// </summary>
    public enum PJDChangeRequestRevenueStatus
    {
        /// <summary>Approved.</summary>
        Approved = 0,
        /// <summary>Approved Not Released.</summary>
        ApprovedNotReleased = 1,
        /// <summary>Approved Released.</summary>
        ApprovedReleased = 2,
        /// <summary>INFORMATION.</summary>
        INFORMATION = 3,
        /// <summary>PAY WHEN AUTHORIZED AND PAID.</summary>
        PAY_WHEN_AUTHORIZED_AND_PAID = 4,
        /// <summary>PAY WHEN BILLED.</summary>
        PAY_WHEN_BILLED = 5,
        /// <summary>PAY WHEN PAID.</summary>
        PAY_WHEN_PAID = 6,
    }
}
