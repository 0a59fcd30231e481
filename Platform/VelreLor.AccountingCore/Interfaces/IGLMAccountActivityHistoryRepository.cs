using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// GLM account activity history repository: the members the services of part 014 call.
    /// </summary>
    public interface IGLMAccountActivityHistoryRepository
    {
        /// <summary>Remove all for account.</summary>
        void RemoveAllForAccount(string p0);
    }
}
