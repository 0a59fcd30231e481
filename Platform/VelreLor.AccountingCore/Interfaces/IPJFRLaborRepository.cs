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
    /// IPJFRLaborRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRLaborRepository : IEnhancedRepository<PJFRLabor, PJFRLaborKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJFRLaborKey key);
        /// <summary>Member the callers use.</summary>
        PJFRLabor Get(PJFRLaborKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRLabor> GetListByFieldReport(object p0);
    }
}
