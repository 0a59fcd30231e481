using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ job list repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJJobListRepository
    {
        /// <summary>PJ job exists.</summary>
        bool PJJobExists(string p0);
    }
}
