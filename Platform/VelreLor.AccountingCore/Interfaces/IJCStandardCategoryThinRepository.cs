using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC standard category thin repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCStandardCategoryThinRepository
    {
        /// <summary>All standard categories.</summary>
        IEnumerable<JCStandardCategoryThin> GetAllStandardCategories();
    }
}
