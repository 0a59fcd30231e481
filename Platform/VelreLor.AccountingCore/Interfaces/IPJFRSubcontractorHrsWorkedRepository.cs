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
    /// IPJFRSubcontractorHrsWorkedRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRSubcontractorHrsWorkedRepository : IEnhancedRepository<PJFRSubcontractorHrsWorked, PJFRSubcontractorHrsWorkedKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        PJFRSubcontractorHrsWorked Get(PJFRSubcontractorHrsWorkedKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRSubcontractorHrsWorked> GetListBySubcontractor(double p0);
    }
}
