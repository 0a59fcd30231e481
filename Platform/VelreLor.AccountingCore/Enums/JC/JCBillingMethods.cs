using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The jc billing methods values the services name.
    /// </summary>
    public enum JCBillingMethods
    {
        /// <summary>Contract Based.</summary>
        ContractBased = 0,
        /// <summary>In Progress.</summary>
        InProgress = 1,
    }
}
