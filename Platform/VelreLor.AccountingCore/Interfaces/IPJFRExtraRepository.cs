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
    /// IPJFRExtraRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRExtraRepository : IEnhancedRepository<PJFRExtra, PJFRExtraKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJFRExtraKey key);
        /// <summary>Member the callers use.</summary>
        PJFRExtra Get(PJFRExtraKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRExtra> GetListByFieldReport(object p0);
    }
}
