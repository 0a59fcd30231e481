using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// Global settings repository: the members the services of part 014 call.
    /// </summary>
    public interface IGlobalSettingsRepository
    {
        /// <summary>The value.</summary>
        string GetValue(string p0, string p1);
    }
}
