using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM extra repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMExtraRepository : IEnhancedRepository<JCMExtra, JCMExtraKey>
    {
        /// <summary>The field length.</summary>
        int GetFieldLength<T>(string p0);
        /// <summary>The list of records by job.</summary>
        IEnumerable<JCMExtra> GetListByJob(string p0);
        /// <summary>The list of records by job.</summary>
        IEnumerable<JCMExtra> GetListByJob(string p0, int limit);
    }
}
