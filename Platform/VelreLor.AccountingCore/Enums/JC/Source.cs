using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The source values the services name.
    /// </summary>
    public enum Source
    {
        /// <summary>Module.</summary>
        Module = 0,
    }
}
