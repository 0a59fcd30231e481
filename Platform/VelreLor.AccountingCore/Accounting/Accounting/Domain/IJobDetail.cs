using System;
using System.Collections.Generic;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Job detail: the members the services of part 014 call.
    /// </summary>
    public interface IJobDetail
    {
        /// <summary>The billing level.</summary>
        BillingLevels BillingLevel { get; }
        /// <summary>The billing method.</summary>
        short BillingMethod { get; }
        /// <summary>The cost account group.</summary>
        short CostAccountGroup { get; }
        /// <summary>The job.</summary>
        string Job { get; }
        /// <summary>The status.</summary>
        short Status { get; }
    }
}
