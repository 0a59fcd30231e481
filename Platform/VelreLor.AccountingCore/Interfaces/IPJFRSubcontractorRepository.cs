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
    /// IPJFRSubcontractorRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRSubcontractorRepository : IEnhancedRepository<PJFRSubcontractor, PJFRSubcontractorKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJFRSubcontractorKey key);
        /// <summary>Member the callers use.</summary>
        PJFRSubcontractor Get(PJFRSubcontractorKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRSubcontractor> GetListByFieldReport(object p0);
    }
}
