using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.SetupInfrastructure.Services
{
    /// <summary>
    /// IInstalledApplicationsService: the members the services of part 014 call.
    /// </summary>
    public interface IInstalledApplicationsService
    {
        /// <summary>Member the callers use.</summary>
        Task<bool> IsApplicationInstalledAsync(string p0);
        /// <summary>Member the callers use.</summary>
        Task<bool> IsInterfaceActiveAsync(string p0, string p1);
    }
}
