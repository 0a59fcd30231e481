using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// GLM ledger settings repository: the members the services of part 014 call.
    /// </summary>
    public interface IGLMLedgerSettingsRepository
    {
        /// <summary>The matching record, or null when there is none.</summary>
        GLMLedgerSettings Get();
    }
}
