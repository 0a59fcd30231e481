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
    /// IMobileLicenseService: the members the services of part 014 call.
    /// </summary>
    public interface IMobileLicenseService
    {
        /// <summary>Member the callers use.</summary>
        bool IsMobileUserLicensed(string p0, string p1);
    }
}
