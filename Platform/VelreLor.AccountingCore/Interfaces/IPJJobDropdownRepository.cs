using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ job dropdown repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJJobDropdownRepository
    {
        /// <summary>The matching record, or null when there is none.</summary>
        IEnumerable<PJJobDropdown> Get(PJJobDropdownKey key, int p1);
        /// <summary>The records by JC job.</summary>
        PJJobDropdown GetByJCJob(string p0);
    }
}
