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
    /// IPJJobDropdownRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJJobDropdownRepository
    {
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJJobDropdown> Get(PJJobDropdownKey key, int p1);
        /// <summary>Member the callers use.</summary>
        PJJobDropdown GetByJCJob(string p0);
    }
}
