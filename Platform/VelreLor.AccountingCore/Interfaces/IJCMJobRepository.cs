using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM job repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMJobRepository : IEnhancedRepository<JCMJob, JCMJobKey>
    {
    }
}
