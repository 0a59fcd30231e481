using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCT general settings repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCTGeneralSettingsRepository
    {
        /// <summary>Increment and return last run.</summary>
        uint IncrementAndReturnLastRun();
    }
}
