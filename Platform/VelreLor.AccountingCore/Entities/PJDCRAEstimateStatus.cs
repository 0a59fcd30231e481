using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The pjdcra estimate status values the services name.
    /// </summary>
    public enum PJDCRAEstimateStatus
    {
        /// <summary>Cost Items.</summary>
        CostItems = 0,
    }
}
