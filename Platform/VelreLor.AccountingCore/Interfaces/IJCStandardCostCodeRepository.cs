using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC standard cost code repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCStandardCostCodeRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(JCStandardCostCode p0);
        /// <summary>The matching record, or null when there is none.</summary>
        JCStandardCostCode Get(string p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(string p0);
        /// <summary>Remove standard category from all standard cost codes.</summary>
        void RemoveStandardCategoryFromAllStandardCostCodes(string p0);
        /// <summary>Writes the changed record back.</summary>
        void Update(JCStandardCostCode p0);
    }
}
