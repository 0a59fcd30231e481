using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// JC extra setup initial list index repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCExtraSetupInitialListIndexRepository
    {
        /// <summary>The initial index value.</summary>
        int GetInitialIndexValue(string p0);
    }
}
