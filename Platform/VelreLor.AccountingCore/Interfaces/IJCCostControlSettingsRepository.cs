using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC cost control settings repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCCostControlSettingsRepository
    {
        /// <summary>The matching record, or null when there is none.</summary>
        IJCCostControlSettings Get();
        /// <summary>The matching record, or null when there is none.</summary>
        IJCCostControlSettings Get(int p0);
        /// <summary>The matching record, or null when there is none.</summary>
        IJCCostControlSettings Get(short p0);
    }
}
