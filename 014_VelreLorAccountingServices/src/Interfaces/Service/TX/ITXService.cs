using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.TX
{
    /// <summary>
    /// Public-facing API that will encapsulate all core and server side logic related to the TX tables.
    /// </summary>
    public interface ITXService : IService
    {
        /// <summary>
        /// Gets a list of TX tax groups.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<TXTaxGroupList>> GetAllTXTaxGroupListAsync();
    }
}
