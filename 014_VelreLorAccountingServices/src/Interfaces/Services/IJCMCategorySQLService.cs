using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Views;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Category Service.
    /// </summary>
    public interface IJCMCategorySQLService
    {
        /// <summary>
        /// Get Categories
        /// </summary>
        /// <returns>List of Categories</returns>
        IEnumerable<JCM_MASTER__CATEGORY_Thin> GetList(JCMCategoryListForPJFDTO request);

        /// <summary>
        /// Checks if the category is a standard cost code and is on a job.
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>Check whether is on job and standard cost code</returns>
        CheckCategoryOutputDTO CheckIsOnJobExtraCostCode(CheckCategoryDTO request);
    }
}
