using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The jc job spec use option values the services name.
    /// </summary>
    public enum JCJobSpecUseOption
    {
        /// <summary>use (the job tracks extras: code 2).</summary>
        use = 2,
    }
}
