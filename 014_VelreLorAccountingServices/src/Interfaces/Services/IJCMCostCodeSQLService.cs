using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Cost Code Service.
    /// </summary>
    public interface IJCMCostCodeSQLService
    {
        /// <summary>
        /// Get Standard Cost Code List for List View.
        /// </summary>
        /// <returns>Standard Cost Code List</returns>
        IEnumerable<JCMStandardCostCodeForList> GetList();

        /// <summary>
        /// Get Cost Code (Standard and Job) list filtered using valid job and extra 
        /// </summary>
        /// <param name="request">The request.</param>
        IEnumerable<JCMCostCodeForList> GetListByJobAndExtra(JCMCostCodeListForPJFDTO request);
    }
}
