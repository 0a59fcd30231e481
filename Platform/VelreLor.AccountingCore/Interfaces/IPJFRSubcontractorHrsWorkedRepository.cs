using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJFR subcontractor hrs worked repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRSubcontractorHrsWorkedRepository : IEnhancedRepository<PJFRSubcontractorHrsWorked, PJFRSubcontractorHrsWorkedKey>
    {
        /// <summary>Adds the record.</summary>
        void Add(object p0);
        /// <summary>The list of records by subcontractor.</summary>
        IEnumerable<PJFRSubcontractorHrsWorked> GetListBySubcontractor(double p0);
    }
}
