using VelreLor.AccountingCore.DTO;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Job Sql Service.
    /// </summary>
    public interface IPJMJobSQLService
    {
        /// <summary>
        /// Checks if job exists using job index
        /// </summary>
        /// <param name="jobIndex">index</param>
        /// <returns></returns>
        bool CheckIfJobExist(double jobIndex);

        /// <summary>
        /// Checks if job exists using job id
        /// </summary>
        /// <param name="job">job id</param>
        /// <returns></returns>
        bool CheckIfJobExist(string job);

        /// <summary>
        /// Gets the RFI default settings.
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        PJJobRFISettings GetRFIDefaultSettings(string jobId);

        /// <summary>
        /// Gets the Job Settings.
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        PJM_MASTER__JOB_SETTINGS GetJobSettings(string job);

        /// <summary>
        /// Gets the Job Settings by job index.
        /// </summary>
        /// <param name="jobIndex"></param>
        /// <returns></returns>
        PJM_MASTER__JOB_SETTINGS GetJobSettings(double jobIndex);

        /// <summary>
        /// Search() on PJM_MASTER__JOB_SETTINGS using JobSearchDto
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        PJM_MASTER__JOB_SETTINGS.EnhancedList Search(JobSearchDTO criteria);

        /// <summary>
        /// Search() on PJM_MASTER__JOB_SETTINGS using JobAdvancedSearchDTO.
        /// </summary>
        /// <param name="searchDTO">Job search</param>
        /// <returns></returns>
        PJJobAdvancedSearch.EnhancedList JobAdvancedSearch(JobAdvancedSearchDTO searchDTO);
    }
}
