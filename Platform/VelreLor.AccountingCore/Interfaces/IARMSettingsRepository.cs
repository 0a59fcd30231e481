using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// ARM settings repository: the members the services of part 014 call.
    /// </summary>
    public interface IARMSettingsRepository
    {
        /// <summary>The AR settings record.</summary>
        ARMSettings GetSettings();
    }
}
