using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The jc co detail type values the services name.
    /// </summary>
    public enum JCCoDetailType
    {
        /// <summary>Amount.</summary>
        Amount = 0,
        /// <summary>Contract Item.</summary>
        ContractItem = 1,
    }
}
