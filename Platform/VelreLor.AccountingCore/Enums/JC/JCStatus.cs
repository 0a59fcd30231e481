using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The jc status values the services name.
    /// </summary>
    public enum JCStatus
    {
        /// <summary>Open.</summary>
        Open = 1,
    }
}
