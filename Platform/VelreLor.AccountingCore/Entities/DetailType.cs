using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The detail type values the services name.
    /// </summary>
    public enum DetailType
    {
        /// <summary>Comment.</summary>
        Comment = 0,
    }
}
