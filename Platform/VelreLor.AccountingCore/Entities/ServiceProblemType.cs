using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The service problem type values the services name.
    /// </summary>
    public enum ServiceProblemType
    {
        /// <summary>Validation.</summary>
        Validation = 0,
    }
}
