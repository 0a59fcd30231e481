using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The pjd doc print status values the services name.
    /// </summary>
    public enum PJDDocPrintStatus
    {
        /// <summary>Not Printed.</summary>
        NotPrinted = 0,
    }
}
