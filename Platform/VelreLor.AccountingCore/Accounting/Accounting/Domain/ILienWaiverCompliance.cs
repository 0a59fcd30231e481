using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// ILienWaiverCompliance: the members the services of part 014 call.
    /// </summary>
    public interface ILienWaiverCompliance
    {
        /// <summary>Member the callers use.</summary>
        string Commitment { get; }
    }
}
