using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The commitment type values the services name.
    /// </summary>
    public enum CommitmentType
    {
        /// <summary>A subcontract.</summary>
        Subcontract = 1,

        /// <summary>A material commitment.</summary>
        Material = 2,
    }
}
