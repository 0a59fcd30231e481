using VelreLor.AccountingCore.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// IJCCategoryListRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCCategoryListRepository : IEnhancedRepository<JCCategoryList, JCCategoryListKey>
    {
        /// <summary>Member the callers use.</summary>
        JCCategoryList Get(JCCategoryListKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCCategoryList> GetAllJCCategoryList();
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCCategoryList> GetAllJCCategoryListGTKey(JCCategoryListKey key, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCCategoryList> GetAllJCCategoryListLTKey(JCCategoryListKey key, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCCategoryList> GetJCCategoryListByJobExtraCostCode(string p0, string p1, string p2);
    }
}
