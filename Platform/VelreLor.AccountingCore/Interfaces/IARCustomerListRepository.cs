using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AR customer list repository: the members the services of part 014 call.
    /// </summary>
    public interface IARCustomerListRepository
    {
        /// <summary>All AR customer list.</summary>
        Task<IEnumerable<ARCustomerList>> GetAllARCustomerList();
    }
}
