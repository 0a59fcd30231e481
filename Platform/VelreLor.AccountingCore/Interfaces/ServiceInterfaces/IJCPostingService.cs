using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// IJCPostingService: the members the services of part 014 call.
    /// </summary>
    public interface IJCPostingService : IDisposable
    {
        /// <summary>Member the callers use.</summary>
        void PostOneJCBatchWithJournal(string p0, string p1, string p2, out string p3, out string p4);
    }
}
