/*
 * Replaces a field report's labor observations with labor entries seeded from the previous report.
 * SavePrefillPrevious validates the report id and gets the previous report's labor rows through
 * the labor SQL service. It then deletes the report's current labor observations without
 * reconciling totals and loads the report's parent context. Next it saves one new labor entry per
 * prefill row, copying only the employee contact id and name. Each save returns a parent context
 * that is passed into the next save, so the saves must run in sequence.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.PersistenceHelpers;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using Sage.SUDA.dbo;
using System;
using Constants = VelreLor.AccountingCore.Constants.PJConstants;
using PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS = Sage.SUDA.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.EnhancedList;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Combines the SQL service, which reads prefill rows, and the full service, which removes and
    /// saves entries, for one report.
    /// </summary>
    public class PJFRLaborPrefillService : IPJFRLaborPrefillService
    {
        private readonly IPJFRFieldReportParentContextRepository _pjfrFieldReportParentContextRepository;
        private readonly IPJFRLaborFullService _pjfrLaborService;
        private readonly IPJFRLaborSQLService _pjfrLaborSQLService;
        private readonly IPJFRObservationPrefillPreviousServiceValidator _validator;

        public PJFRLaborPrefillService(IPJFRLaborSQLService laborSQLService,
                                            IPJFRLaborFullService laborFullService,
                                            IPJFRObservationPrefillPreviousServiceValidator observationPrefillPreviousServiceValidator,
                                            IPJFRFieldReportParentContextRepository fieldReportParentContextRepository)
        {
            _pjfrLaborSQLService = laborSQLService ?? throw new System.ArgumentNullException(nameof(laborSQLService));
            _pjfrLaborService = laborFullService ?? throw new System.ArgumentNullException(nameof(laborFullService));
            _validator = observationPrefillPreviousServiceValidator ?? throw new System.ArgumentNullException(nameof(observationPrefillPreviousServiceValidator));
            _pjfrFieldReportParentContextRepository = fieldReportParentContextRepository ?? throw new System.ArgumentNullException(nameof(fieldReportParentContextRepository));
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void SavePrefillPrevious(int FRID)
        {
            // Validation comes first, so if it throws, nothing is read or removed.
            _validator.ValidateSavePrefillPrevious(FRID);

            // The SQL service resolves the report before FRID and returns that report's labor
            // rows. Only PrefillList is used below.
            var prefillPreviousLabor = _pjfrLaborSQLService.GetListPreFillPrevious(new PJFRLaborListDTO() { FRID = FRID }); // Get the labors the pre-fill past options
            // The current labor list is read and its Labor_Index values removed in one call. The
            // false argument skips total reconciliation, unlike Delete in the master service.
            _pjfrLaborService.RemoveList(        // remove the existing list
                        _pjfrLaborService.GetListByFieldReport(new PJFObservationListDTO() { frid = FRID }).List.Select(observation => observation.Labor.Labor_Index), //get the objects and return their indexes
                        false);
            // The parent context is loaded once here and then replaced after every save.
            PJFRFieldReportParentContext parentContext =
                _pjfrFieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey() { Field_Report_Index = FRID });
            // An empty prefill list leaves the report with no labor entries, since the old ones
            // were already removed.
            foreach (Sage.SUDA.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS previousLaborItemFromSp in prefillPreviousLabor.PrefillList.list)
            {
                // Labor is an empty PJFRLabor. Only the employee contact id and name come from the
                // prefill row, and its other columns are not copied.
                PJFRLaborFull laborItemToSave = new PJFRLaborFull()
                {
                    Employee = new PJContact
                    {
                        ABContact = new ABContact() { Contact_ID = previousLaborItemFromSp.Employee_Contact_ID, Contact_name = previousLaborItemFromSp.Employee_Contact_Name },
                    },
                    FieldReportParentContext = parentContext,
                    Labor = new PJFRLabor() { }
                }; ;
                var result = _pjfrLaborService.Save(laborItemToSave);
                // Each save's returned context feeds the next save, so later entries are built on
                // the context as updated by earlier ones.
                parentContext = result.FieldReportParentContext;
            }
        }
    }
}
