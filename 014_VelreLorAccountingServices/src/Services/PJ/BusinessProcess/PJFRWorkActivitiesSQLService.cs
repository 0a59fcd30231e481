namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    using System;
    using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
    using VelreLor.AccountingCore.DTO;
    using System.Linq;
    using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingServices.Interfaces.Validator;
    using Sage.SUDA.dbo;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
    using VelreLor.AccountingCore.Interfaces;
    /// <summary>
    /// Provides methods or querying and manipulating PJFR Work Activities data.
    /// </summary>
    public class PJFRWorkActivitiesSQLService : IPJFRWorkActivitiesSQLService
    {
        #region private members
        private readonly IPJFRWorkActivitiesSQLRepository _repository;
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> _validator;
        private readonly IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> _validatorPrefill;
        private readonly IPJFieldReportSQLService _fieldReportSQLService;
        #endregion
        #region constructors
        /// <summary>
        /// Constructs a new PJFRWorkActivitiesSQLService
        /// </summary>
        /// <param name="repository">The repository which retrieves the data.</param>
        /// <param name="validator">The PJFR Observation SQL Service Validator to use in validating and securing service calls.</param>
        /// <param name="validatorPrefill">The PJFR Observation Prefill SQL Service Validator to use in validating and securing service calls.</param>
        /// <param name="fieldReportSQLService">The field report sql service to get previous activities.</param>

        public PJFRWorkActivitiesSQLService(IPJFRWorkActivitiesSQLRepository repository, IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> validator, IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> validatorPrefill, IPJFieldReportSQLService fieldReportSQLService)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _validatorPrefill = validatorPrefill ?? throw new ArgumentNullException(nameof(validatorPrefill));
            _fieldReportSQLService = fieldReportSQLService ?? throw new ArgumentNullException(nameof(fieldReportSQLService));
        }

        #endregion

        #region methods

        /// <summary>
        ///     Gets a list of PJFR Work Activities for a specific Field Report.
        /// </summary>
        /// <param name="dto">list dto to filter the results</param>
        /// <returns>If successful, returns the list.  Otherwise, throws an exception.</returns>
        public PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            var validatorEntity = new PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO();
            _validator.ValidateGetList(dto, validatorEntity);

            var result = _repository.GetList(dto);

            return result;
        }

        /// <summary>
        /// Gets a list of PJFR Work Activities for a previous Field Report.
        /// </summary>
        /// <param name="dto">list dto to filter results.</param>
        /// <returns>The previous field report index with its prefill list.</returns>
        public PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList> GetListPreFillPrevious(PJFRObservationListDTO dto)
        {
            // The empty entity only tells the validator which row type is being requested.
            var validatorEntity = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS();
            _validatorPrefill.ValidateGetListPreFillPrevious(dto, validatorEntity);

            // The lookup is keyed on the current report, but the rows returned come from the
            // report before it.
            var previousFrId = _fieldReportSQLService.GetPreviousFieldReport(dto.FRID);
            // Checked before the index is read below, since a missing previous report would
            // otherwise fail on the .Value access.
            _validatorPrefill.ValidatePreviousFieldReport(previousFrId);

            // Paging and sorting pass through unchanged; only the report index is swapped for the
            // previous one.
            var modifiedDTO = new PJFRWorkActivitiesListDTO
            {
                FRID = previousFrId.Field_Report_Index.Value,
                Skip = dto.Skip,
                Take = dto.Take,
                SortDirection = dto.SortDirection,
                SortField = dto.SortField
            };

            var result = _repository.GetListPreFillPrevious(modifiedDTO);

            // The prefill rows are validated after loading so a bad previous report stops the
            // prefill before anything is saved.
            _validatorPrefill.ValidatePrefills(result.list);

            // The returned index is the previous report, letting callers see where the rows came
            // from.
            return new PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList>
            {
                FRID = previousFrId.Field_Report_Index.Value,
                PrefillList = result
            };
        }
        #endregion
    }
}
