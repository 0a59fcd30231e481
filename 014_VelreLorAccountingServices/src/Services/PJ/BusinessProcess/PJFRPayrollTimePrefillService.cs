/*
 * Replaces a field report's payroll time observations with copies of the ones on the previous
 * field report. SavePrefillPrevious validates the report id and fetches the prefill rows through
 * the payroll SQL service. It then deletes every payroll observation now on the report and saves
 * one new observation per prefill row. The report's parent context is loaded once and passed
 * through the loop: each save returns a context that becomes the input to the next save.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using Sage.SUDA.dbo;
using System;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    public class PJFRPayrollTimePrefillService : IPJFRPayrollTimePrefillService
    {
        /// <summary>
        /// Source of the prefill rows; it finds the previous field report itself from the id it is
        /// given.
        /// </summary>
        private readonly IPJFRPayrollSQLService _pjfrPayrollSQLService;
        private readonly IPJFRPayrollTimeFullService _pjfrPayrollTimeService;
        private readonly IPJFRObservationPrefillPreviousServiceValidator _validator;
        private readonly IPJFRFieldReportParentContextRepository _pjfrFieldReportParentContextRepository;

        public PJFRPayrollTimePrefillService(
            IPJFRPayrollSQLService payrollTimeSQLService,
            IPJFRPayrollTimeFullService payrollTimeFullService,
            IPJFRObservationPrefillPreviousServiceValidator observationPrefillPreviousServiceValidator,
            IPJFRFieldReportParentContextRepository fieldReportParentContextRepository)
        {
            _pjfrPayrollSQLService = payrollTimeSQLService ?? throw new ArgumentNullException(nameof(payrollTimeSQLService));
            _pjfrPayrollTimeService = payrollTimeFullService ?? throw new ArgumentNullException(nameof(payrollTimeFullService));
            _validator = observationPrefillPreviousServiceValidator ?? throw new ArgumentNullException(nameof(observationPrefillPreviousServiceValidator));
            _pjfrFieldReportParentContextRepository = fieldReportParentContextRepository ?? throw new ArgumentNullException(nameof(fieldReportParentContextRepository));
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void SavePrefillPrevious(int FRID)
        {
            _validator.ValidateSavePrefillPrevious(FRID);
            // The rows are fetched before anything is deleted, so a failed lookup or failed
            // prefill validation throws while the existing observations are still in place. Only
            // FRID is set here; the other criteria keep their defaults.
            var prefills = _pjfrPayrollSQLService.GetListPreFillPrevious(new PJFRPayrollListDTO() { FRID = FRID });
            var existing = _pjfrPayrollTimeService.GetListByFieldReport(new PJFObservationListDTO() { frid = FRID });
            // Clears every current observation so that the report ends up holding only the copied
            // rows; if the report has none, the selection is empty and nothing is removed.
            _pjfrPayrollTimeService.RemoveList(existing.List.Select(observation => observation.PayrollTime.Payroll_Index), false);

            var parentContext = _pjfrFieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey() { Field_Report_Index = FRID });
            // An empty prefill list leaves the report with no payroll observations at all.
            foreach (var newPayrollEmployee in prefills.PrefillList.list)
            {
                // Only the employee, pay id, category, cost code and extra are carried over from
                // each prefill row.
                var observation = new PJFRPayrollTimeFull()
                {
                    Employee = new PRMEmployee() { Employee = newPayrollEmployee.PR_Employee_ID },
                    FieldReportParentContext = parentContext,
                    PayrollTime = new PJFRPayrollTime()
                    {
                        PR_Employee_ID = newPayrollEmployee.PR_Employee_ID,
                        Payroll_Pay_ID = newPayrollEmployee.Payroll_Pay_ID,
                        Category = newPayrollEmployee.Category,
                        Cost_Code = newPayrollEmployee.Cost_Code,
                        Extra = newPayrollEmployee.Extra
                    }
                };

                // The context returned by each save replaces the local one. The next observation
                // is therefore saved against the state left by the previous save, not against the
                // state loaded before the loop.
                parentContext = _pjfrPayrollTimeService.SavePrefillPrevious(observation).FieldReportParentContext;
            }
        }
    }
}
