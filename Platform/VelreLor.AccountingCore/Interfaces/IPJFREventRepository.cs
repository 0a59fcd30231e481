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
    /// IPJFREventRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFREventRepository : IEnhancedRepository<PJFREvent, PJFREventKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJFREventKey key);
        /// <summary>Member the callers use.</summary>
        PJFREvent Get(PJFREventKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFREvent> GetListByFieldReport(object p0);
    }
}
