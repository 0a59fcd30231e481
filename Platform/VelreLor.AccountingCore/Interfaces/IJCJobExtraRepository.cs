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
    /// IJCJobExtraRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCJobExtraRepository : IEnhancedRepository<JCJobExtra, JCJobExtraKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(JCJobExtra p0);
        /// <summary>Member the callers use.</summary>
        JCJobExtra Get(JCJobExtraKey key);
        /// <summary>Member the callers use.</summary>
        void Remove(JCJobExtraKey key);
        /// <summary>Member the callers use.</summary>
        void Update(JCJobExtra p0);
    }
}
