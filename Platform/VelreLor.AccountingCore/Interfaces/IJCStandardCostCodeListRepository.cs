using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC standard cost code list repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCStandardCostCodeListRepository
    {
        /// <summary>All JC standard cost code list GT key.</summary>
        IEnumerable<JCStandardCostCodeList> GetAllJCStandardCostCodeListGTKey(string p0, int p1);
        /// <summary>All JC standard cost code list LT key.</summary>
        IEnumerable<JCStandardCostCodeList> GetAllJCStandardCostCodeListLTKey(string p0, int p1);
        /// <summary>All standard cost codes.</summary>
        IEnumerable<JCStandardCostCodeList> GetAllStandardCostCodes();
    }
}
