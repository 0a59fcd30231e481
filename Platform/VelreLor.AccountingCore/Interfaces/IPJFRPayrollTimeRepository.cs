using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJFR payroll time repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRPayrollTimeRepository : IEnhancedRepository<PJFRPayrollTime, PJFRPayrollTimeKey>
    {
        /// <summary>Adds the record.</summary>
        void Add(object p0);
        /// <summary>All sent to payroll.</summary>
        bool AllSentToPayroll(double p0);
        /// <summary>The list of records by field report.</summary>
        IEnumerable<PJFRPayrollTime> GetListByFieldReport(object p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(object p0);
        /// <summary>Writes the changed record back.</summary>
        void Update(object p0);
    }
}
