using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The pj change request status values the services name.
    /// </summary>
    public enum PJChangeRequestStatus
    {
        /// <summary>Delete.</summary>
        Delete = 0,
        /// <summary>Open.</summary>
        Open = 1,
        /// <summary>Rejected.</summary>
        Rejected = 2,
    }
}
