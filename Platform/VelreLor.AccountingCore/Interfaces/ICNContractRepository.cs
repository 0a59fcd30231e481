using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// CN contract repository: the members the services of part 014 call.
    /// </summary>
    public interface ICNContractRepository
    {
        /// <summary>The matching record, or null when there is none.</summary>
        ICNContract Get(string p0);
    }
}
