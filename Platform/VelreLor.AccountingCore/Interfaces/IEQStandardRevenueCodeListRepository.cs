using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// EQ standard revenue code list repository: the members the services of part 014 call.
    /// </summary>
    public interface IEQStandardRevenueCodeListRepository
    {
        /// <summary>All EQ standard revenue code list.</summary>
        Task<IEnumerable<EQStandardRevenueCodeList>> GetAllEQStandardRevenueCodeList();
    }
}
