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
    /// IJCStandardCategoryRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCStandardCategoryRepository
    {
        /// <summary>Member the callers use.</summary>
        void Add(JCStandardCategory p0);
        /// <summary>Member the callers use.</summary>
        JCStandardCategory Get(object p0);
        /// <summary>Member the callers use.</summary>
        void Remove(string p0);
        /// <summary>Member the callers use.</summary>
        void Update(JCStandardCategory p0);
    }
}
