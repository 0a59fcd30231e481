using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The pj document type values the services name.
    /// </summary>
    public enum PJDocument_Type
    {
        /// <summary>Change Request.</summary>
        ChangeRequest = 9,
    }
}
