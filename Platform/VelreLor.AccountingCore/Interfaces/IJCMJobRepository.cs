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
    /// IJCMJobRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMJobRepository : IEnhancedRepository<JCMJob, JCMJobKey>
    {
        /// <summary>Member the callers use.</summary>
        JCMJob Get(JCMJobKey key);
    }
}
