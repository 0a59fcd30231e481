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
    /// IJCJobCategoryRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCJobCategoryRepository : IEnhancedRepository<JCJobCategory, JCJobCategoryKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(JCJobCategory p0);
        /// <summary>Member the callers use.</summary>
        JCJobCategory Get(JCJobCategoryKey key);
        /// <summary>Member the callers use.</summary>
        void Initialize(JCJobCategory p0);
        /// <summary>Member the callers use.</summary>
        void Remove(JCJobCategoryKey key);
        /// <summary>Member the callers use.</summary>
        void Update(JCJobCategory p0);
    }
}
