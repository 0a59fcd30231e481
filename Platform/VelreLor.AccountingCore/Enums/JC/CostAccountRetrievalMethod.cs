using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The cost account retrieval method values the services name.
    /// </summary>
    public enum CostAccountRetrievalMethod
    {
        /// <summary>Job Cost Account Groups Only.</summary>
        JobCostAccountGroupsOnly = 0,
        /// <summary>Standard Category Cost Account Combined With Job Cost Account Groups.</summary>
        StandardCategoryCostAccountCombinedWithJobCostAccountGroups = 1,
    }
}
