using System;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingServices.Interfaces.Services;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using System.Linq;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingCore.Models;

namespace VelreLor.AccountingServices.Services
{
    #region using
    #endregion

    /// <summary>
    /// Concrete class for ProjectManager functions
    /// </summary>
    public class PJRFISQLService : IPJRFISQLService
    {
        #region Field
        /// <summary>
        /// RFI list and count queries, each validated before the repository runs.
        /// </summary>
        private IPJRFISQLRepository _repository;
        private readonly IPJRFISQLServiceValidator _validator;
        #endregion Field

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PJRFISQLService" /> class.
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="validator"></param>
        public PJRFISQLService(
            IPJRFISQLRepository repository,
            IPJRFISQLServiceValidator validator)
        {
            this._repository = repository ?? throw new System.ArgumentNullException(nameof(repository));
            this._validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }
        #endregion

        /// <summary>
        /// Get the list of RFIs by search criteria
        /// </summary>
        /// <param name="request"></param>
        /// <exception cref="ArgumentException">Input parameters are not valid</exception>
        public RFI_List.EnhancedList GetRFIList(RFIListDTO request)
        {
            var validationErrors = this._validator.ValidateGet(request);

            if (validationErrors.Any())
            {
                throw new ValidationException(string.Empty, string.Empty, validationErrors.ToList());
            }

            // The default sort is written into the caller's request object.
            if (request != null && string.IsNullOrWhiteSpace(request.SortField))
            {
                // The eleventh entry of the RFI column list is the default sort when none is
                // given.
                request.SortField = RFI_List.SQLColumnNames[10];
            }

            var list = this._repository.GetRFIList(request);
            foreach(var item in list)
            {
                // The status is derived, not stored: a null answered date means "Unanswered",
                // anything else means "Answered".
                item.RFI_Status = item.Answered_Date == null ? "Unanswered" : "Answered";
            }
            return list;
        }

        /// <summary>
        /// Get the number of RFIs by the given criteria.
        /// </summary>
        /// <param name="pjRFICountDTO">Contains criteria for executing the count query.</param>
        /// <returns>Count of RFIs based on the passed criteria.</returns>
        public long GetRFICount(PJRFICountDTO pjRFICountDTO)
        {
            // The count uses its own validation rules, separate from the list query.
            var validationErrors = this._validator.ValidateCount(pjRFICountDTO);

            if (validationErrors.Any())
            {
                throw new ValidationException(string.Empty, string.Empty, validationErrors.ToList());
            }

            return this._repository.GetRFICount(pjRFICountDTO);
        }
    }
}
