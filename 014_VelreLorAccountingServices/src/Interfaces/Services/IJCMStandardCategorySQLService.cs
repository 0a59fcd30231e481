using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Standard Category Service.
    /// </summary>
    public interface IJCMStandardCategorySQLService
    {
        /// <summary>
        /// Get Standard Categories
        /// </summary>
        /// <returns>List of Standard Categories</returns>
        IEnumerable<JCMStandardCategoryForList> GetList();
    }
}
