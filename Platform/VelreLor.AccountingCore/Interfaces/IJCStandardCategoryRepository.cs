using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC standard category repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCStandardCategoryRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(JCStandardCategory p0);
        /// <summary>The matching record, or null when there is none.</summary>
        JCStandardCategory Get(object p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(string p0);
        /// <summary>Writes the changed record back.</summary>
        void Update(JCStandardCategory p0);
    }
}
