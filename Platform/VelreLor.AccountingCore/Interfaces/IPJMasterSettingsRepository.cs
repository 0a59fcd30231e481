using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ master settings repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJMasterSettingsRepository
    {
        /// <summary>The settings.</summary>
        IPJMasterSettings GetSettings();
    }
}
