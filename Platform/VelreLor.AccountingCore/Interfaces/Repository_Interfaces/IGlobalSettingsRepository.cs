using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// IGlobalSettingsRepository: the members the services of part 014 call.
    /// </summary>
    public interface IGlobalSettingsRepository
    {
        /// <summary>Member the callers use.</summary>
        string GetValue(string p0, string p1);
    }
}
