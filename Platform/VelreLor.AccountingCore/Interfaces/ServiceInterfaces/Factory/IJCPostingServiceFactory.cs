using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory
{
    /// <summary>
    /// JC posting service factory: the members the services of part 014 call.
    /// </summary>
    public interface IJCPostingServiceFactory
    {
        /// <summary>The service.</summary>
        IJCPostingService GetService();
        /// <summary>Set file names.</summary>
        void SetFileNames(string p0, string p1);
    }
}
