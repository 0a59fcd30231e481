/*
 * Serves contract lookups by job or by contract id. GetContractsByJob validates the job and reads
 * the job's settings. It returns nothing when the settings are missing or the billing method maps
 * to 1. Otherwise it keeps only the repository's contracts flagged for change management, sorted
 * by contract id. CheckIfContractExists validates the id and reports whether the repository found
 * it; both methods join validation failures into one ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Services.CN;
using VelreLor.AccountingServices.Interfaces.Services.CN.Validator;
using VelreLor.AccountingServices.Properties;
using Unity;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services.CN
{
    /// <inheritdoc />
    public class CNCContractSQLService : ICNCContractSQLService
    {
        private ICNCContractSQLRepository _repository;
        private IJCMJobSQLRepository _settingsRepository;
        private readonly ICNCContractSQLServiceValidator _validator;

        /// <summary>
        /// Constructor. Initializes repository
        /// </summary>
        public CNCContractSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<ICNCContractSQLRepository>();
            _validator = container.Resolve<ICNCContractSQLServiceValidator>();
            _settingsRepository = container.Resolve<IJCMJobSQLRepository>();
        }

        /// <summary>
        /// Returns contracts for job
        /// </summary>
        /// <param name="job">Job Id</param>
        /// <returns>List of contracts or empty list if no contracts</returns>
        public IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> GetContractsByJob(string job)
        {
            var validations = _validator.ValidateJob(job);
            if (validations.Any())
            {
                // Each validation message becomes one line of the exception text, joined with
                // CRLF.
                throw new ArgumentException(string.Join("\r\n", validations));
            }

            var settings = _settingsRepository.GetJobSettings(job);
            // A job with no settings row yields an empty sequence instead of an error.
            if(settings is null)
            {
                return Enumerable.Empty<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();
            }

            var methodHelper = new BillingMethodHelper();
            // When the helper maps the job's billing method string to 1, no contracts are returned
            // for the job.
            if (methodHelper.StringToConstant(settings.BillingMethod) == 1)
            {
                return Enumerable.Empty<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();
            }

            var activeContractsByJob = _repository.GetContractsByJob(job);
            
            var contracts = new List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();
            foreach (var contract in activeContractsByJob)
            {
                // Use_PJ_Change_Management is nullable; null and false are both dropped, so only
                // an explicit true keeps the contract.
                if (!(contract.Use_PJ_Change_Management is null) && contract.Use_PJ_Change_Management == true)
                {
                    contracts.Add(contract);
                }
            }

            // Sorted by Contract with the default string comparer and materialized as a list.
            return contracts.OrderBy(o => o.Contract).ToList();
        }

        /// <summary>
        /// Returns true if contract id exists and false otherwise.
        /// </summary>
        public bool CheckIfContractExists(string contract)
        {
            var validations = _validator.ValidateGetContractRequest(contract);
            if (validations.Any())
            {
                throw new ArgumentException(string.Join("\r\n", validations));
            }

            var result = _repository.GetContract(contract);
            // Any non-null row counts as existing; no other field is checked.
            return result != null;
        }
    }
}
