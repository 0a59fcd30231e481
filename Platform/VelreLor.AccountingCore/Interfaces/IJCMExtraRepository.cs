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
    /// IJCMExtraRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMExtraRepository : IEnhancedRepository<JCMExtra, JCMExtraKey>
    {
        /// <summary>Member the callers use.</summary>
        int GetFieldLength<T>(string p0);
        /// <summary>Member the callers use.</summary>
        void Add(JCMExtra p0);
        /// <summary>Member the callers use.</summary>
        JCMExtra Get(JCMExtraKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMExtra> GetListByJob(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMExtra> GetListByJob(string p0, int limit);
        /// <summary>Member the callers use.</summary>
        void Remove(JCMExtraKey key);
        /// <summary>Member the callers use.</summary>
        void Update(JCMExtra p0);
    }
}
