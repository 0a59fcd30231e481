using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.WebServiceModels;
using Sage.SUDA.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Extra Service.
    /// </summary>
    public interface IJCMExtraSQLService
    {
        /// <summary>
        /// Get Extra list to be displayed in the extras flyout of the field report.
        /// </summary>
        /// <param name="request"></param>
        /// <returns>List of extras JCM_MASTER__EXTRA_Thin</returns>
        IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(JCMExtraListDTO request);

        /// <summary>
        /// Get Extra list by job ID. 
        /// </summary>
        /// <param name="jcJob"></param>
        /// <returns>List of extras JCM_MASTER__EXTRA_Thin</returns>
        IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(string jcJob);

        /// <summary>
        /// Validates the job and extra if they exist.
        /// </summary>
        /// <param name="jcJob">The jcJob.</param>
        /// <param name="extra">The Extra.</param>
        /// <returns></returns>
        bool ValidateJobAndNewExtra(string jcJob, string extra);
    }
}
