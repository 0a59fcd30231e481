using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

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
