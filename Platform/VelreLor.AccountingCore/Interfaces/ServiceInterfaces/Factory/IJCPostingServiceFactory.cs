using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory
{
    /// <summary>
    /// IJCPostingServiceFactory: the members the services of part 014 call.
    /// </summary>
    public interface IJCPostingServiceFactory
    {
        /// <summary>Member the callers use.</summary>
        IJCPostingService GetService();
        /// <summary>Member the callers use.</summary>
        void SetFileNames(string p0, string p1);
    }
}
