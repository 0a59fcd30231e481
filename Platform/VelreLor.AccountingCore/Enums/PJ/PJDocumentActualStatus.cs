using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The pj document actual status values the services name.
    /// </summary>
    public enum PJDocumentActualStatus
    {
        /// <summary>Approved.</summary>
        Approved = 0,
        /// <summary>Open.</summary>
        Open = 1,
        /// <summary>Pending.</summary>
        Pending = 2,
    }
}
