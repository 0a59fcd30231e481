using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The cost code field usage type values the services name.
    /// </summary>
    public enum CostCodeFieldUsageType
    {
        /// <summary>Complete Cost Codes.</summary>
        Complete_Cost_Codes = 0,
    }
}
