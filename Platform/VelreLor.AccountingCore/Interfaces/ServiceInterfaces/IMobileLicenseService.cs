using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// Mobile license service: the members the services of part 014 call.
    /// </summary>
    public interface IMobileLicenseService
    {
        /// <summary>True when is mobile user licensed.</summary>
        bool IsMobileUserLicensed(string p0, string p1);
    }
}
