using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// AP Tax Group Service.
    /// </summary>
    public interface IAPTaxGroupSQLService
    {
        /// <summary>
        /// Get Tax Groups
        /// </summary>
        /// <param name="request">Tax group request DTO</param>
        /// <returns>List of Tax Groups</returns>
        IEnumerable<APMTaxGroupDTO> GetList(APMTaxGroupListSearchDTO request);
    }
}
