using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The routing status values the services name.
    /// </summary>
    public enum RoutingStatus
    {
        /// <summary>Action Required.</summary>
        ActionRequired = 0,
        /// <summary>Information Only.</summary>
        InformationOnly = 1,
    }
}
