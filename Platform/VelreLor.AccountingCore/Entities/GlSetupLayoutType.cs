using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The gl setup layout type values the services name.
    /// </summary>
    public enum GlSetupLayoutType
    {
        /// <summary>Base Accounts.</summary>
        BaseAccounts = 0,
        /// <summary>Prefix A.</summary>
        Prefix_A = 1,
        /// <summary>Prefix B.</summary>
        Prefix_B = 2,
        /// <summary>Prefix C.</summary>
        Prefix_C = 3,
    }
}
