using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM extra list for PJF repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMExtraListForPJFRepository
    {
        /// <summary>The list of records by job.</summary>
        IEnumerable<JCMExtraListForPJF> GetListByJob(string p0);
        /// <summary>The list of records by job.</summary>
        IEnumerable<JCMExtraListForPJF> GetListByJob(string p0, int limit);
    }
}
