using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// GLT transaction repository: the members the services of part 014 call.
    /// </summary>
    public interface IGLTTransactionRepository
    {
        /// <summary>The all.</summary>
        IEnumerable<GLTTransaction> GetAll();
    }
}
