using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC job category repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCJobCategoryRepository : IEnhancedRepository<JCJobCategory, JCJobCategoryKey>
    {
        /// <summary>Initialize.</summary>
        void Initialize(JCJobCategory p0);
    }
}
