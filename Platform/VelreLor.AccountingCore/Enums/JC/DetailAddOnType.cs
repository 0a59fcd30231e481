using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The detail add on type values the services name.
    /// </summary>
    public enum DetailAddOnType
    {
        /// <summary>Add On.</summary>
        AddOn = 0,
        /// <summary>Over Head.</summary>
        OverHead = 1,
    }
}
