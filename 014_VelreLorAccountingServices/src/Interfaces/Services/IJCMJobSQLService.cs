using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.WebServiceModels;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Job Service.
    /// </summary>
    public interface IJCMJobSQLService
    {
        /// <summary>
        /// Get Jobs for List View.
        /// </summary>
        /// <returns>Job List</returns>
        IEnumerable<JCMJobForList> GetJobs();

        /// <summary>
        /// Get() on JCM_MASTER__JOB_Thin and sending back selectProperties defined in JCMJobListDTO. 
        /// </summary>
        /// <param name="jcmJobListDTO"></param>
        /// <returns>List of Jobs</returns>
        IEnumerable<JCM_MASTER__JOB_Thin> GetJobAddressList(JCMJobListDTO jcmJobListDTO);

        /// <summary>
        /// This gets the JCM_MASTER__JOB_Settings value from the database.
        /// It won't query if the jcJob is null or empty string.
        /// </summary>
        /// <param name="jcJob"></param>
        JCM_MASTER__JOB_SETTINGS GetJobSettings(string jcJob);
    }
}
