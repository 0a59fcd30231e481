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
        Approved = 2,
        /// <summary>Open.</summary>
        Open = 0,
        /// <summary>Pending.</summary>
        Pending = 1,
    }
}
