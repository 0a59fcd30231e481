using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The change order sent status values the services name.
    /// </summary>
    public enum ChangeOrderSentStatus
    {
        /// <summary>Not Sent.</summary>
        NotSent = 0,
    }
}
