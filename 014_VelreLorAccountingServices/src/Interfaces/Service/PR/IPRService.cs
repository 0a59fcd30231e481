using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    /// <summary>
    /// Public-facing API that will encapsulate all core and server side logic related to the PR table up to the PRUL.
    /// </summary>
    public interface IPRService : IService
    {
        /// <summary>
        /// Gets a list of states.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<PRXStateTaxGroup>> GetAllPRTaxStateListAsync();

        /// <summary>
        /// Gets a list of workers compensation.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<PRSCostCodeWC>> GetAllPRWorkersCompGroupListAsync();

        /// <summary>
        /// Gets a list of local tax groups.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<PRXLocalTaxGroup>> GetAllPRLocalTaxGroupListAsync();
    }
}
