using VelreLor.AccountingCore.Interfaces;
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// JC category list repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCCategoryListRepository : IEnhancedRepository<JCCategoryList, JCCategoryListKey>
    {
        /// <summary>All JC category list.</summary>
        IEnumerable<JCCategoryList> GetAllJCCategoryList();
        /// <summary>All JC category list GT key.</summary>
        IEnumerable<JCCategoryList> GetAllJCCategoryListGTKey(JCCategoryListKey key, int p1);
        /// <summary>All JC category list LT key.</summary>
        IEnumerable<JCCategoryList> GetAllJCCategoryListLTKey(JCCategoryListKey key, int p1);
        /// <summary>The JC category list by job extra cost code.</summary>
        IEnumerable<JCCategoryList> GetJCCategoryListByJobExtraCostCode(string p0, string p1, string p2);
    }
}
