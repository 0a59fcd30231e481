using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The jc job statuses values the services name.
    /// </summary>
    public enum JCJobStatuses
    {
        /// <summary>Closed.</summary>
        Closed = 3,
    }
}
