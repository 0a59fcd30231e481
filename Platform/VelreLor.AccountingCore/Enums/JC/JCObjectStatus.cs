using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The jc object status values the services name.
    /// </summary>
    public enum JCObjectStatus
    {
        /// <summary>Completed.</summary>
        Completed = 3,
    }
}
