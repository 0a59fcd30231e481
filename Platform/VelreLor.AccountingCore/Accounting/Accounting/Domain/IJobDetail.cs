using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// IJobDetail: the members the services of part 014 call.
    /// </summary>
    public interface IJobDetail
    {
        /// <summary>Member the callers use.</summary>
        BillingLevels BillingLevel { get; }
        /// <summary>Member the callers use.</summary>
        short BillingMethod { get; }
        /// <summary>Member the callers use.</summary>
        short CostAccountGroup { get; }
        /// <summary>Member the callers use.</summary>
        string Job { get; }
        /// <summary>Member the callers use.</summary>
        short Status { get; }
    }
}
