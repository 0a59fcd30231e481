using Sage.Business.ELNETIA.DataEngine.Interfaces;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SUDA.dbo;
using System;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// SQL service for payroll observations
    /// </summary>
    public class PJFRPayrollSQLService : IPJFRPayrollSQLService
    {
        /// <summary>
        /// Used only to find the report before the current one when building prefill lists.
        /// </summary>
        private readonly IPJFieldReportSQLService _fieldReportSQLService;

        /// <summary>
        /// Field report onlabor type sql repository
        /// </summary>
        private readonly IPJFRPayrollSQLRepository _repository;

        /// <summary>
        /// validator for payroll observation 
        /// </summary>
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> _validator;

        /// <summary>
        /// validator for payroll observation prefill
        /// </summary>
        private readonly IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>
            _validatorPrefill;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="repository">field report onlabor type sql repository</param>
        /// <param name="validator">payroll observation validator</param>
        /// <param name="prefillValidator">validator for payroll observation prefill</param>
        /// <param name="fieldReportSQLService">fr service</param>
        public PJFRPayrollSQLService(
            IPJFRPayrollSQLRepository repository,
            IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> validator,
            IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>
            prefillValidator,
            IPJFieldReportSQLService fieldReportSQLService)
        {
            // All four dependencies are required; any null throws at construction.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _validatorPrefill = prefillValidator ?? throw new ArgumentNullException(nameof(prefillValidator));
            _fieldReportSQLService = fieldReportSQLService ?? throw new ArgumentNullException(nameof(fieldReportSQLService));
        }

        /// <summary>
        /// Gets the list of payroll for a FR
        /// </summary>
        /// <param name="dto">criteria for the list</param>
        /// <returns>list of payroll</returns>
        public PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // An empty row gives the validator the column set to check the sort field against.
            var dummy = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE();

            _validator.ValidateGetList(dto, dummy);
            return _repository.GetList(dto);
        }       

        /// <summary>
        /// Gets the list of payroll for pre-fill
        /// </summary>
        /// <param name="dto">criteria for the list</param>
        /// <returns>list of payroll</returns>
        public PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList>
            GetListPreFillPrevious(PJFRObservationListDTO dto)
        {
            // Prefill rows have their own row type, so the sort field is checked against its
            // columns, not the regular payroll list's.
            var dummy = new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS();

            _validatorPrefill.ValidateGetListPreFillPrevious(dto, dummy);

            // Prefill copies from the previous report, not from dto.FRID itself; the validator
            // must reject a missing previous report before Field_Report_Index is read.
            var previousFR = _fieldReportSQLService.GetPreviousFieldReport(dto.FRID);
            _validatorPrefill.ValidatePreviousFieldReport(previousFR);

            // Paging and sort are passed through unchanged; only the report id is swapped to the
            // previous report.
            var prefillListDTO = new PJFRPayrollListDTO()
            {
                FRID = (double)previousFR.Field_Report_Index,
                Skip = dto.Skip,
                Take = dto.Take,
                SortDirection = dto.SortDirection,
                SortField = dto.SortField
            };

            var prefills = _repository.GetListPreFillPrevious(prefillListDTO);

            // The rows fetched are checked as a whole before being handed back, so a failing set
            // throws instead of returning a partial prefill.
            _validatorPrefill.ValidatePrefills(prefills.list);

            // The returned FRID is the previous report's index, telling the caller where the rows
            // came from.
            return new PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList>()
            {
                FRID = (double)previousFR.Field_Report_Index,
                PrefillList = prefills
            };
        }
    }
}
