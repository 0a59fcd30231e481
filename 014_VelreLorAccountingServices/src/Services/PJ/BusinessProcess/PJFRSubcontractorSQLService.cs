/*
 * Serves a field report's subcontractor observation list, and the rows to prefill from the
 * previous report. GetList runs the list validator and then the repository query, turning
 * sort-column errors from either step into the same validation message. GetListPreFillPrevious
 * finds the previous field report through the field report service and points the caller's paging
 * and sort criteria at that report. It returns the report's rows tagged with its id, and each
 * prefill step is validated before the next one runs.
 */
using Sage.Business.ELNETIA.DataEngine.Interfaces;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SUDA.dbo;
using System;
using System.Globalization;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// SQL service for subcontractor observations
    /// </summary>
    public class PJFRSubcontractorSQLService : IPJFRSubcontractorSQLService
    {
        /// <summary>
        /// field report subcontractor type sql repository
        /// </summary>
        private readonly IPJFRSubcontractorSQLRepository _repository;

        /// <summary>
        /// Used only by the prefill path, to find the report that comes before a given one.
        /// </summary>
        private readonly IPJFieldReportSQLService _fieldReportSQLService;

        /// <summary>
        /// validator for subcontractor observation 
        /// </summary>
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> _validator;

        /// <summary>
        /// validator for prefill observation 
        /// </summary>
        private readonly IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> _validatorPrefill;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="repository">field report subcontractor type sql repository</param>
        /// <param name="validator">validator</param>
        /// <param name="prefillValidator">validator for prefills</param>
        /// <param name="fieldReportSQLService">fr service</param>
        public PJFRSubcontractorSQLService(
            IPJFRSubcontractorSQLRepository repository, 
            IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST> validator,
            IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> prefillValidator,
            IPJFieldReportSQLService fieldReportSQLService)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _validatorPrefill = prefillValidator ?? throw new ArgumentNullException(nameof(prefillValidator));
            _fieldReportSQLService = fieldReportSQLService ?? throw new ArgumentNullException(nameof(fieldReportSQLService));
        }

        /// <summary>
        /// Gets the list of subcontractor for a FR
        /// </summary>
        /// <param name="dto">criteria for the list</param>
        /// <returns>list of subcontractor</returns>
        public PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // An empty row instance, created only so it can be handed to the validator together
            // with the criteria.
            var dummy = new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST();

            try
            {
                _validator.ValidateGetList(dto, dummy);
            }
            catch (ValidationException validationException)
            {
                // A validation failure is swallowed only when its message contains the
                // OrderByColumn text formatted with this request's sort field; any other failure
                // is rethrown. For example, if the validator rejects sort field "X" with that
                // message, the query still runs.
                if (!validationException.Message.Contains(string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.OrderByColumn,
                        dto.SortField)))
                    throw;
            }

            PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList getListResult = null;

            try
            {
                getListResult = _repository.GetList(dto);
            }
            catch (Exception exception)
            {
                // If the repository then throws an ArgumentException whose message mentions the
                // sort field, the caller receives the same OrderByColumn message as a
                // ValidationException. A bad sort column therefore surfaces in one form, whichever
                // layer rejects it.
                if (exception is ArgumentException && exception.Message.Contains(dto.SortField))
                    throw new ValidationException(string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.OrderByColumn,
                        dto.SortField));

                throw;
            }

            return getListResult;
        }

        /// <summary>
        /// Gets the list of subcontractor for pre-fill
        /// </summary>
        /// <param name="dto">criteria for the list</param>
        /// <returns>list of subcontractor</returns>
        public PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList> GetListPreFillPrevious(PJFRObservationListDTO dto)
        {
            var dummy = new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS();

            _validatorPrefill.ValidateGetListPreFillPrevious(dto, dummy);

            // The criteria are validated before the previous report is looked up, and that report
            // is validated before its index is read below.
            var previousFR = _fieldReportSQLService.GetPreviousFieldReport(dto.FRID);
            _validatorPrefill.ValidatePreviousFieldReport(previousFR);

            // Paging and sort are copied from the caller, but FRID is replaced by the previous
            // report's index, so the query reads the earlier report's rows.
            var prefillListDTO = new PJFRSubcontractorListDTO()
            {
                FRID = (double)previousFR.Field_Report_Index,
                Skip = dto.Skip,
                Take = dto.Take,
                SortDirection = dto.SortDirection,
                SortField = dto.SortField
            };

            var prefills = _repository.GetListPreFillPrevious(prefillListDTO);

            _validatorPrefill.ValidatePrefills(prefills.list);

            // The returned FRID is the previous report's index, not the id the caller passed in.
            return new PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList>()
            {
                FRID = (double)previousFR.Field_Report_Index,
                PrefillList = prefills
            };
        }
    }
}
