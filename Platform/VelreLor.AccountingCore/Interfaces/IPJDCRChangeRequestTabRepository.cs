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
    /// IPJDCRChangeRequestTabRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDCRChangeRequestTabRepository : IEnhancedRepository<PJDCRChangeRequestTab, PJDCRChangeRequestTabKey>
    {
        /// <summary>Member the callers use.</summary>
        bool Exists(PJDCRChangeRequestTabKey key);
        /// <summary>Member the callers use.</summary>
        PJDCRChangeRequestTab Get(PJDCRChangeRequestTabKey key);
    }
}
