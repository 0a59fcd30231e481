using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The jc last sent status values the services name.
    /// </summary>
    public enum JCLastSentStatus
    {
        /// <summary>Full Set.</summary>
        FullSet = 0,
    }
}
