using System;
using System.Collections.Generic;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Certified report: the members the services of part 014 call.
    /// </summary>
    public interface ICertifiedReport
    {
        /// <summary>The commitment.</summary>
        string Commitment { get; }
    }
}
