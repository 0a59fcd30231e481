using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.SetupInfrastructure.Services
{
    /// <summary>
    /// Installed applications service: the members the services of part 014 call.
    /// </summary>
    public interface IInstalledApplicationsService
    {
        /// <summary>True when is application installed async.</summary>
        Task<bool> IsApplicationInstalledAsync(string p0);
        /// <summary>True when is interface active async.</summary>
        Task<bool> IsInterfaceActiveAsync(string p0, string p1);
    }
}
