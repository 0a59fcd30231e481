using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The extras values the services name.
    /// </summary>
    public enum Extras
    {
        /// <summary>Active.</summary>
        Active = 0,
        /// <summary>Yes.</summary>
        Yes = 1,
    }
}
