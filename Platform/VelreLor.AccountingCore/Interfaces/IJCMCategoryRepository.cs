using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCMCategoryRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCategoryRepository : IEnhancedRepository<JCMCategory, JCMCategoryKey>
    {
        /// <summary>Member the callers use.</summary>
        FieldDef GetFieldDef(string p0);
        /// <summary>Member the callers use.</summary>
        void Add(JCMCategory p0);
        /// <summary>Member the callers use.</summary>
        JCMCategory Get(JCMCategoryKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string p0, string p1, string p2);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string p0, string p1, string p2, int limit);
        /// <summary>Member the callers use.</summary>
        void Remove(JCMCategoryKey key);
        /// <summary>Member the callers use.</summary>
        void Update(JCMCategory p0);
    }
}
