using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using System;
using VelreLor.AccountingSQLRepositories.Helpers;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Distribution lists for a job; the validator also turns the job into its index.
    /// </summary>
    public class PJJobDistributionListSQLService : IPJJobDistributionListSQLService
    {
        #region Field
        private IPJJobDistributionListSQLRepository _repository;
        private readonly IPJJobDistributionListSQLServiceValidator _validator;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PJJobDistributionListSQLService" /> class.
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="validator"></param>
        public PJJobDistributionListSQLService(
            IPJJobDistributionListSQLRepository repository,
            IPJJobDistributionListSQLServiceValidator validator)
        {
            this._repository = repository ?? throw new ArgumentNullException(nameof(repository));
            this._validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }
        #endregion Constructor

        /// <summary>
        ///  Gets a list of distribution lists by PJM_MASTER__JOB joined to SUT_MASTER__DISTLST for a given job
        /// </summary>
        /// <param name="dto">Has the job and search criteria to filter the distribution lists.</param>
        /// <returns>A paged and sorted list of distribution lists.</returns>
        public DistributionListContactReturn GetListOfDLsByJob(PJJobDistributionListDTO dto)
        {
            //Get Job
            double jobIndex = 0;
            // The validator returns the job index through its out parameter alongside any errors;
            // it is only used once there are no errors.
            var validationErrors = this._validator.ValidateRequest(dto, out jobIndex);
            if (validationErrors.Any())
            {
                throw new ValidationException(string.Empty, string.Empty, validationErrors.ToList());
            }
            // The request is filled in with the resolved index before querying, because the
            // repository works from the index and the DTO is modified in place.
            dto.JobIndex = jobIndex;
            return this._repository.GetListOfDLsByJob(dto);
        }
    }
}
