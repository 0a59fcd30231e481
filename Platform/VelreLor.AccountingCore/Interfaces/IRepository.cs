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
    /// IRepository: the members the services of part 014 call.
    /// </summary>
    public interface IRepository<TEntity, TEntityKey>
    {
        /// <summary>Member the callers use.</summary>
        object Get(TEntityKey p0);
        /// <summary>Member the callers use.</summary>
        void Remove(TEntityKey p0);
        /// <summary>Member the callers use.</summary>
        void Update(T p0);
        /// <summary>Member the callers use.</summary>
        void Update(TEntityType p0);
    }
}
