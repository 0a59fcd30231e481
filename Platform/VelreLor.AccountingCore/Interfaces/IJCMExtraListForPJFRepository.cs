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
    /// IJCMExtraListForPJFRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMExtraListForPJFRepository
    {
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMExtraListForPJF> GetListByJob(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMExtraListForPJF> GetListByJob(string p0, int limit);
    }
}
