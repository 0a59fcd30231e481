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
    /// IJCStandardCategoryListRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCStandardCategoryListRepository
    {
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCStandardCategoryList> GetAllJCStandardCategoryListGTKey(string p0, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCStandardCategoryList> GetAllJCStandardCategoryListLTKey(string p0, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCStandardCategoryList> GetAllStandardCategories();
    }
}
