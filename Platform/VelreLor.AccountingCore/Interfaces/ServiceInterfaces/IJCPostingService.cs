using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// JC posting service: the members the services of part 014 call.
    /// </summary>
    public interface IJCPostingService : IDisposable
    {
        /// <summary>Post one JC batch with journal.</summary>
        void PostOneJCBatchWithJournal(string p0, string p1, string p2, out string p3, out string p4);
    }
}
