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
    /// IPJDCRDetailTabRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDCRDetailTabRepository : IEnhancedRepository<PJDCRDetailTab, PJDCRDetailTabKey>
    {
        /// <summary>Member the callers use.</summary>
        PJDCRDetailTab Get(PJDCRDetailTabKey key);
    }
}
