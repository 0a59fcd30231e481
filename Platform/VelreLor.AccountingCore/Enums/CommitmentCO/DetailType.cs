using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.CommitmentCO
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
