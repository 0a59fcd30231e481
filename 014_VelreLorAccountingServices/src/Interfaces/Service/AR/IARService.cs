using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.AR
{
    public interface IARService : IService
    {
        /// <summary>
        /// AR rules settings and preferences in work file.
        /// Note: This will not retrieve the entire core ARM work file.
        /// </summary>
        ARMSettings ARMSettings { get; }

        /// <summary>
        /// Returns a subset of the customer list, not every row.
        /// </summary>
        Task<IEnumerable<ARCustomerList>> GetSubsetARCustomerListAsync();
    }
}
