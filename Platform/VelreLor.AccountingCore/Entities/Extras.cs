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
        /// <summary>Active (extras tracked: the job's code 2, as 014's ExtraService stores it).</summary>
        Active = 2,
        /// <summary>Yes.</summary>
        Yes = 1,
    }
}
