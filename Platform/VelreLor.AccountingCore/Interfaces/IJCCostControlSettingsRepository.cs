using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCCostControlSettingsRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCCostControlSettingsRepository
    {
        /// <summary>Member the callers use.</summary>
        IJCCostControlSettings Get();
        /// <summary>Member the callers use.</summary>
        IJCCostControlSettings Get(int p0);
        /// <summary>Member the callers use.</summary>
        IJCCostControlSettings Get(short p0);
    }
}
