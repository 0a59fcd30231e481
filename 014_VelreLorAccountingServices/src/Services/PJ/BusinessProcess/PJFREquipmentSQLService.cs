/*
 * Serves equipment rows for field reports. GetList checks the request and returns one page of
 * equipment rows from the repository. GetListPreFillPrevious finds the field report before the
 * requested one and returns that report's equipment rows as prefill candidates. Each step calls a
 * validator before the next data access runs. The field report service is used only to find the
 * previous report.
 */
using System;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    public class PJFREquipmentSQLService : IPJFREquipmentSQLService
    {
        private readonly IPJFieldReportSQLService _fieldReportSQLService;
        private readonly IPJFREquipmentSQLRepository _repository;
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT> _validator;
        private readonly IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> _validatorPrefill;

        public PJFREquipmentSQLService(
            IPJFREquipmentSQLRepository repository,
            IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT> validator,
            IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> prefillValidator,
            IPJFieldReportSQLService fieldReportSQLService)
        {
            // Every dependency is required, and a null argument fails construction with
            // ArgumentNullException instead of failing later at first use.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _validatorPrefill = prefillValidator ?? throw new ArgumentNullException(nameof(prefillValidator));
            _fieldReportSQLService = fieldReportSQLService ?? throw new ArgumentNullException(nameof(fieldReportSQLService));
        }

        public PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT value = new PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT();
            // A new, unpopulated entity is passed to the validator together with the request, and
            // the repository is queried only after this call returns.
            _validator.ValidateGetList(dto, value);

            return _repository.GetList(dto);
        }

        public PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList> GetListPreFillPrevious(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS value = new PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS();
            _validatorPrefill.ValidateGetListPreFillPrevious(dto, value);

            PJF_FIELDREPORTS__FIELD_REPORT_VIEW previousFieldReport = _fieldReportSQLService.GetPreviousFieldReport(dto.FRID);
            _validatorPrefill.ValidatePreviousFieldReport(previousFieldReport);

            // The query targets the previous report, not dto.FRID, and only paging and sorting are
            // copied from the request. For example, a request for report 12 whose previous report
            // is 9 reads the rows of report 9 with the same Skip and Take. Field_Report_Index is
            // nullable, and .Value throws InvalidOperationException when it holds no value.
            PJFREquipmentListDTO selectProperties = new PJFREquipmentListDTO
            {
                FRID = (double)previousFieldReport.Field_Report_Index.Value,
                Skip = dto.Skip,
                Take = dto.Take,
                SortDirection = dto.SortDirection,
                SortField = dto.SortField
            };

            PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList entity = _repository.GetListPreFillPrevious(selectProperties);

            _validatorPrefill.ValidatePrefills(entity.list);

            // The returned FRID is the previous report's index, so callers learn which report the
            // prefill rows came from.
            return new PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList>
            {
                FRID = (double)previousFieldReport.Field_Report_Index.Value,
                PrefillList = entity
            };
        }
    }
}
