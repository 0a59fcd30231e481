using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// PJ spec section sql service for obtaining the spec sections from EJC or SCC.
    /// </summary>
    public interface IPJSpecSectionSQLService
    {
        /// <summary>
        /// Get spec sections for dropdown within the pricing grid.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        IEnumerable<PJSpecSectionForList> GetList(JobSpecSectionListDTO request);
    }
}
