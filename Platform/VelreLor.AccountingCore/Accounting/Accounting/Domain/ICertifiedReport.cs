using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// ICertifiedReport: the members the services of part 014 call.
    /// </summary>
    public interface ICertifiedReport
    {
        /// <summary>Member the callers use.</summary>
        string Commitment { get; }
    }
}
