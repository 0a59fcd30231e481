using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC standard category list repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCStandardCategoryListRepository
    {
        /// <summary>All JC standard category list GT key.</summary>
        IEnumerable<JCStandardCategoryList> GetAllJCStandardCategoryListGTKey(string p0, int p1);
        /// <summary>All JC standard category list LT key.</summary>
        IEnumerable<JCStandardCategoryList> GetAllJCStandardCategoryListLTKey(string p0, int p1);
        /// <summary>All standard categories.</summary>
        IEnumerable<JCStandardCategoryList> GetAllStandardCategories();
    }
}
