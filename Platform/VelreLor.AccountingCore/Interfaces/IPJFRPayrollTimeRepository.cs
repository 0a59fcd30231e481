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
    /// IPJFRPayrollTimeRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRPayrollTimeRepository : IEnhancedRepository<PJFRPayrollTime, PJFRPayrollTimeKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        bool AllSentToPayroll(double p0);
        /// <summary>Member the callers use.</summary>
        PJFRPayrollTime Get(PJFRPayrollTimeKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRPayrollTime> GetListByFieldReport(object p0);
        /// <summary>Member the callers use.</summary>
        void Remove(object p0);
        /// <summary>Member the callers use.</summary>
        void Update(object p0);
    }
}
