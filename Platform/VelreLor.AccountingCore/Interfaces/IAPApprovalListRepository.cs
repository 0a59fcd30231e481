using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AP approval list repository: the members the services of part 014 call.
    /// </summary>
    public interface IAPApprovalListRepository
    {
        /// <summary>All AP approval list.</summary>
        Task<IEnumerable<APApprovalList>> GetAllAPApprovalList();
    }
}
