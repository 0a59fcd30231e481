/*
 * Reads labor observations through SQL. GetList validates the request and returns the repository's
 * list for the given DTO. GetListPreFillPrevious resolves the report before the requested one and
 * validates it. It then reads that report's labor prefill rows using the caller's paging and sort,
 * validates those rows, and returns them tagged with the previous report's index.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using Sage.SUDA.dbo;
using System;
using Constants = VelreLor.AccountingCore.Constants.PJConstants;
using PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS = Sage.SUDA.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.EnhancedList;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    public class PJFRLaborSQLService : IPJFRLaborSQLService
    {
        private readonly IPJFRLaborSQLRepository _repository;
        private readonly IPJFieldReportSQLService _fieldReportSQLService;
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__LABOR_WITH_CONTACT> _validator;
        /// <summary>
        /// This separate validator covers the prefill path: the request, the resolved previous
        /// report, and the returned rows.
        /// </summary>
        private readonly IPJFRObservationPrefillSQLServiceValidator<Sage.SUDA.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> _validatorPrefill;

        public PJFRLaborSQLService(IPJFRLaborSQLRepository repository,
            IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__LABOR_WITH_CONTACT> validator,
            IPJFRObservationPrefillSQLServiceValidator<Sage.SUDA.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> prefillValidator,
            IPJFieldReportSQLService fieldReportSQLService)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _validatorPrefill = prefillValidator ?? throw new ArgumentNullException(nameof(prefillValidator));
            _fieldReportSQLService = fieldReportSQLService ?? throw new ArgumentNullException(nameof(fieldReportSQLService));
        }

        public PJF_FIELDREPORTS__LABOR_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // The blank row instance exists only for the validator call and is not returned.
            var list = new Sage.SUDA.dbo.PJF_FIELDREPORTS__LABOR_WITH_CONTACT();
            _validator.ValidateGetList(dto, list);

            return _repository.GetList(dto);
        }

        public PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> GetListPreFillPrevious(PJFRObservationListDTO dto)
        {
            var list = new Sage.SUDA.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS();
            // The request is checked before any lookup is made.
            _validatorPrefill.ValidateGetListPreFillPrevious(dto, list);

            // The previous report is found from the requested FRID. The labor rows read below
            // belong to that report, not to dto.FRID.
            var previousFieldReport = _fieldReportSQLService.GetPreviousFieldReport(dto.FRID);
            // The previous report is validated before Field_Report_Index.Value is read below.
            _validatorPrefill.ValidatePreviousFieldReport(previousFieldReport);

            // Only FRID changes, while Skip, Take and the sort fields pass through, so paging
            // applies to the previous report's rows. For example, if dto.FRID is 42 and the
            // previous report's index is 41, the repository is queried with FRID 41.
            var laborListDTO = new PJFRLaborListDTO
            {
                FRID = previousFieldReport.Field_Report_Index.Value,
                Skip = dto.Skip,
                Take = dto.Take,
                SortDirection = dto.SortDirection,
                SortField = dto.SortField,
            };
            var prefillPrevListPrefill = _repository.GetListPreFillPrevious(laborListDTO);
            // The fetched rows are validated before they are returned.
            _validatorPrefill.ValidatePrefills(prefillPrevListPrefill.list);

            // The result's FRID identifies the previous report, not the one requested, and
            // PrefillList carries the repository rows as fetched.
            return new PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>
            {
                FRID = previousFieldReport.FieldReportIndex.Value,
                PrefillList = prefillPrevListPrefill
            };
        }
    }
}
