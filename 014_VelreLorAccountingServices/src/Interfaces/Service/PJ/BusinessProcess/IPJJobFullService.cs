namespace VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess
{
    using VelreLor.AccountingCore.Entities;
    using System.Collections.Generic;

    /// <summary>
    /// interface for the PJJob full business service
    /// </summary>
    public interface IPJJobFullService
    {
        /// <summary>
        /// Provides the ability to save a PJ Job
        /// </summary>
        /// <param name="entity">PJJob object</param>
        void Add(PJJob entity);

        /// <summary>
        /// Provides the pathway to save a pJ Job
        /// </summary>
        /// <param name="entity">PJJob object</param>
        void AddAndIgnoreAuthFailure(PJJob entity);

        /// <summary>
        /// Provides the ability to get a job by the job id
        /// </summary>
        /// <param name="key"> PJ Job Index</param>
        /// <returns>PJ Job</returns>
        PJJob Get(double key);

        /// <summary>
        /// Provides the ability to get a list of all the jobs
        /// </summary>
        /// <returns> PJJob enumerable</returns>
        IEnumerable<PJJob> GetAllPJJobs();

        /// <summary>
        /// Provides a path to retrieve a job based on a jc job input
        /// </summary>
        /// <param name="jcJob">The JC Job</param>
        /// <returns>The PJ job</returns>
        PJJob GetByJcJob(string jcJob);

        /// <summary>
        /// Provides a path to retrieve a job based on a job
        /// </summary>
        /// <param name="job">The job</param>
        /// <returns>The PJ job</returns>
        PJJob GetPJJob(string job);

        /// <summary>
        /// Provides a function to determine whether or not a job is denied access
        /// </summary>
        /// <param name="key">The job</param>
        /// <returns>A boolean whether denied access or otherwise</returns>
        bool JobRLSAccessDenied(string key);

        /// <summary>
        /// Provides the ability to update a PJJob
        /// </summary>
        /// <param name="entity">PJJob object</param>
        void Update(PJJob entity);
    }
}
