using System;
using System.Collections.Generic;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Lien waiver compliance: the members the services of part 014 call.
    /// </summary>
    public interface ILienWaiverCompliance
    {
        /// <summary>The commitment.</summary>
        string Commitment { get; }
    }
}
