using System;
using System.Collections.Generic;
using System.Linq;
using Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services
{
    #region using
    #endregion

    /// <summary>
    /// Concrete class for ProjectManager functions
    /// </summary>
    public class PJMJobSQLService : IPJMJobSQLService
    {
        #region Field
        /// <summary>
        /// Project manager job service; validation errors become exceptions before any repository
        /// call.
        /// </summary>
        private IPJMJobSQLRepository _repository;
        private readonly IPJJobSQLServiceValidator _pjJobSQLServiceValidator;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PJMJobSQLService" /> class.
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="pjJobSQLServiceValidator"></param>
        public PJMJobSQLService(
            IPJMJobSQLRepository repository,
            IPJJobSQLServiceValidator pjJobSQLServiceValidator)
        {
            this._repository = repository ?? throw new ArgumentNullException(nameof(repository));
            this._pjJobSQLServiceValidator = pjJobSQLServiceValidator ?? throw new ArgumentNullException(nameof(pjJobSQLServiceValidator));
        }
        #endregion Constructor

        /// <summary>
		/// Checks if the Job Exists and returns true if exists else false
		/// </summary>
		/// <param name="jobIndex">job index</param>
        /// <returns>True if job exists, else it returns False</returns>
		public bool CheckIfJobExist(double jobIndex)
        {
            // No validation; the result comes straight from the repository.
            return _repository.CheckIfJobExist(jobIndex);
        }

        /// <summary>
		/// Checks if the Job Exists and returns true if exists else false
		/// </summary>
		/// <param name="job">job</param>
        /// <returns>True if job exists, else it returns False</returns>
		public bool CheckIfJobExist(string job)
        {
            return _repository.CheckIfJobExist(job);
        }

        /// <summary>
        /// Returns the RFI job settings of the given job Id
        /// </summary>
        /// <param name="jobId"></param>
        /// <exception cref="ArgumentException">Input parameter is not valid</exception>
        /// <returns>RFI job settings</returns>
        public PJJobRFISettings GetRFIDefaultSettings(string jobId)
        {
            // An invalid job id is rejected before loading the job; the messages are joined with
            // CRLF.
            var validationErrors = this._pjJobSQLServiceValidator.ValidateGet(jobId);

            if (validationErrors.Any())
            {
                throw new ArgumentException(string.Join("\r\n", validationErrors));
            }

            // Only the two RFI settings are read from the loaded job.
            var jobSettings = this._repository.GetJob(jobId);
            // Nulls are replaced with defaults, so callers always get 0 days and an empty string
            // instead of null.
            return new PJJobRFISettings()
            {
                RFIDaysToRespond = jobSettings.RFIDaystoRespond == null ? 0 : jobSettings.RFIDaystoRespond.GetValueOrDefault(),
                RFIDefaultTo = string.IsNullOrEmpty(jobSettings.RFIDefaultTo) ? string.Empty : jobSettings.RFIDefaultTo
            };            
        }

        /// <summary>
        /// Returns Job Settings for the requested Job ID. 
        /// </summary>
        /// <param name="job">
        /// Job Id for selecting Job Settings record.
        /// </param>
        /// <exception cref="ArgumentException">
        /// This method was called with a missing parameter, or the job specified did not exist.
        /// </exception>
        /// <returns>
        /// Job Setting for the given Job Id.
        /// </returns>
        public PJM_MASTER__JOB_SETTINGS GetJobSettings(string job)
        {
            var validationErrors = this._pjJobSQLServiceValidator.ValidateJobSettingsExist(job);
            if (validationErrors.Any())
            {
                throw new ArgumentException(string.Join("\r\n", validationErrors));
            }

            return this._repository.GetJobSettings(job);
        }

        /// <summary>
        /// Returns Job Settings for the requested Job ID. 
        /// </summary>
        /// <param name="jobIndex">
        /// Job Id for selecting Job Settings record.
        /// </param>
        /// <exception cref="ArgumentException">
        /// This method was called with a missing parameter, or the job specified did not exist.
        /// </exception>
        /// <returns>
        /// Job Setting for the given Job Id.
        /// </returns>
        public PJM_MASTER__JOB_SETTINGS GetJobSettings(double jobIndex)
        {
            // The index overload follows the same rules as the string overload but looks the job
            // up by its index.
            var validationErrors = this._pjJobSQLServiceValidator.ValidateJobSettingsExist(jobIndex);
            if (validationErrors.Any())
            {
                throw new ArgumentException(string.Join("\r\n", validationErrors));
            }

            return this._repository.GetJobSettings(jobIndex);
        }

        /// <summary>
        /// Search Jobs by Job information and/or Primary Address
        /// </summary>
        /// <param name="criteria">Search Criteria</param>
        /// <returns>List of Jobs that meet the passed search criteria</returns>
        public PJM_MASTER__JOB_SETTINGS.EnhancedList Search(JobSearchDTO criteria)
        {
            var validationErrors = this._pjJobSQLServiceValidator.ValidateSearch(criteria);
            if (validationErrors.Any())
            {
                // Search errors become a ValidationException, whereas the settings methods throw
                // ArgumentException.
                throw new ValidationException(string.Empty, string.Empty, validationErrors);
            }
            
            return this._repository.Search(criteria);
        }

        /// <summary>
        /// Job Adv. Search Service by Job information, primary Address and more. 
        /// Combine with SQL tables
        /// </summary>
        /// <param name="searchDTO">ListServiceRequestDTO generated from the UI based on user search criteria</param>
        /// <returns>List of Jobs</returns>
        public PJJobAdvancedSearch.EnhancedList JobAdvancedSearch(JobAdvancedSearchDTO searchDTO)
        {
            // Advanced search goes to the repository with no validation or null check in this
            // layer.
            return _repository.JobAdvancedSearch(searchDTO);
        }
    }
}
