using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM category repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCategoryRepository : IEnhancedRepository<JCMCategory, JCMCategoryKey>
    {
        /// <summary>The field def.</summary>
        FieldDef GetFieldDef(string p0);
        /// <summary>The list of records by job and extra and cost code.</summary>
        IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string p0, string p1, string p2);
        /// <summary>The list of records by job and extra and cost code.</summary>
        IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string p0, string p1, string p2, int limit);
    }
}
