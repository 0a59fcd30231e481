/*
 * Deletes a field report together with all its observation records, and reads each kind of
 * observation for a report. RemoveFromDpp and RemoveEntireFieldReport each run their own validator
 * check and then share Delete. Delete reads the report's list for every observation kind, removes
 * each list by its kind-specific index with totals reconciled, and then loads and removes the
 * report itself. A removal is logged only when the removed report was finalized. Each
 * Get*Observations method passes a report index to one observation service's GetListByFieldReport.
 * The class keeps no mutable state; its collaborators are injected once and checked for null.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using System.Linq;
using Constants = VelreLor.AccountingCore.Constants.PJConstants;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Each observation kind has its own full service. Both the delete path and the single-kind
    /// getters go through these services rather than a repository.
    /// </summary>
    public class PJFRFieldReportMasterService : IPJFRFieldReportMasterService
    {
        /// <summary>
        /// Used by Delete to load the report after its observations are gone and then to remove it.
        /// </summary>
        private readonly IPJFRFieldReportFullService _pjfrFieldReportFullService;
        /// <summary>
        /// Holds the two entry-point checks, ValidateRemoveFromDpp and ValidateRemove, which differ
        /// only in which method calls them.
        /// </summary>
        private readonly IPJFRFieldReportMasterServiceValidator _pjfrFieldReportMasterServiceValidator;
        /// <summary>
        /// Writes the removal log entry, used only for finalized reports.
        /// </summary>
        private readonly ILoggingService<PJFRFieldReportFull> _pjfrLoggingService;
        private readonly IPJFREquipmentFullService _pjfrEquipmentFullService;
        private readonly IPJFREventFullService _pjfrEventFullService;
        private readonly IPJFRExtraFullService _pjfrExtraFullService;
        private readonly IPJFRJournalEntryFullService _pjfrJournalEntryFullService;
        private readonly IPJFRLaborFullService _pjfrLaborFullService;
        private readonly IPJFRMaterialFullService _pjfrMaterialFullService;
        private readonly IPJFRPayrollTimeFullService _pjfrPayrollTimeFullService;
        private readonly IPJFRSubcontractorFullService _pjfrSubcontractorFullService;
        private readonly IPJFRVisitorFullService _pjfrVisitorFullService;
        private readonly IPJFRWeatherSiteConditionsFullService _pjfrWeatherSiteConditionsFullService;
        private readonly IPJFRWorkActivitiesFullService _pjfrWorkActivitiesFullService;

        /// <summary>
        /// Every dependency is required. A null argument throws ArgumentNullException naming that
        /// parameter, so no method ever meets a null collaborator.
        /// </summary>
        public PJFRFieldReportMasterService(IPJFREquipmentFullService equipmentService,
            IPJFREventFullService eventService,
            IPJFRExtraFullService extraService,
            IPJFRLaborFullService laborService,
            IPJFRMaterialFullService materialService,
            IPJFRPayrollTimeFullService payrollTimeService,
            IPJFRSubcontractorFullService subcontractorService,
            IPJFRVisitorFullService visitorService,
            IPJFRWorkActivitiesFullService workActivitiesService,
            IPJFRWeatherSiteConditionsFullService weatherSiteConditionsService,
            IPJFRJournalEntryFullService journalEntryService,
            IPJFRFieldReportFullService fieldReportService,
            IPJFRFieldReportMasterServiceValidator validator,
            ILoggingService<PJFRFieldReportFull> loggingService)
        {
            _pjfrEquipmentFullService = equipmentService ?? throw new System.ArgumentNullException(nameof(equipmentService));
            _pjfrEventFullService = eventService ?? throw new System.ArgumentNullException(nameof(eventService));
            _pjfrExtraFullService = extraService ?? throw new System.ArgumentNullException(nameof(extraService));
            _pjfrLaborFullService = laborService ?? throw new System.ArgumentNullException(nameof(laborService));
            _pjfrMaterialFullService = materialService ?? throw new System.ArgumentNullException(nameof(materialService));
            _pjfrPayrollTimeFullService = payrollTimeService ?? throw new System.ArgumentNullException(nameof(payrollTimeService));
            _pjfrSubcontractorFullService = subcontractorService ?? throw new System.ArgumentNullException(nameof(subcontractorService));
            _pjfrVisitorFullService = visitorService ?? throw new System.ArgumentNullException(nameof(visitorService));
            _pjfrWorkActivitiesFullService = workActivitiesService ?? throw new System.ArgumentNullException(nameof(workActivitiesService));
            _pjfrWeatherSiteConditionsFullService = weatherSiteConditionsService ?? throw new System.ArgumentNullException(nameof(weatherSiteConditionsService));
            _pjfrJournalEntryFullService = journalEntryService ?? throw new System.ArgumentNullException(nameof(journalEntryService));
            _pjfrFieldReportFullService = fieldReportService ?? throw new System.ArgumentNullException(nameof(fieldReportService));
            _pjfrFieldReportMasterServiceValidator = validator ?? throw new System.ArgumentNullException(nameof(validator));
            _pjfrLoggingService = loggingService ?? throw new System.ArgumentNullException(nameof(loggingService));
        }

        /// <summary>
        /// Both remove entry points carry the same permission task string, so they are gated alike
        /// and differ only in their validation rule.
        /// </summary>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveFromDpp(PJFObservationDeleteDTO deleteDto)
        {
            // Validation runs before Delete, so if the check throws, nothing has been removed yet.
            _pjfrFieldReportMasterServiceValidator.ValidateRemoveFromDpp(deleteDto);
            Delete(deleteDto);
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveEntireFieldReport(PJFObservationDeleteDTO deleteDto)
        {
            // This uses the general remove check, unlike RemoveFromDpp's check. The deletion that
            // follows is the same for both.
            _pjfrFieldReportMasterServiceValidator.ValidateRemove(deleteDto);
            Delete(deleteDto);
        }

        /// <summary>
        /// Removes children first and the parent report last. Every observation list is read before
        /// any removal starts, and the report is fetched only after all child rows are gone.
        /// </summary>
        private void Delete(PJFObservationDeleteDTO deleteDTO)
        {
            // The DTO's ObservationIndex is taken as the field report index. That one number keys
            // both the report lookup and every observation query.
            var fieldReportKey = new PJFRFieldReportKey { Field_Report_Index = deleteDTO.ObservationIndex };

            // One query object with only frid set is shared by all the list reads below.
            var observationListDTO = new PJFObservationListDTO() { frid = fieldReportKey.Field_Report_Index };
            // All lists are fetched up front, before the first RemoveList call changes any data.
            var equipmentObservations = _pjfrEquipmentFullService.GetListByFieldReport(observationListDTO);
            var eventObservations = _pjfrEventFullService.GetListByFieldReport(observationListDTO);
            var extraObservations = _pjfrExtraFullService.GetListByFieldReport(observationListDTO);
            var journalObservations = _pjfrJournalEntryFullService.GetListByFieldReport(observationListDTO);
            var laborObservations = _pjfrLaborFullService.GetListByFieldReport(observationListDTO);
            var materialObservations = _pjfrMaterialFullService.GetListByFieldReport(observationListDTO);
            var subcontractorObservations = _pjfrSubcontractorFullService.GetListByFieldReport(observationListDTO);
            var visitorObservations = _pjfrVisitorFullService.GetListByFieldReport(observationListDTO);
            var weatherSiteConditionsObservations = _pjfrWeatherSiteConditionsFullService.GetListByFieldReport(observationListDTO);
            var workActivitiesObservations = _pjfrWorkActivitiesFullService.GetListByFieldReport(observationListDTO);
            var payrollTimeObservations = _pjfrPayrollTimeFullService.GetListByFieldReport(observationListDTO);

            // Select is lazy, so the indexes are read from the fetched lists only when RemoveList
            // enumerates them. Every call here passes doReconcileTotals: true, whereas the labor
            // prefill path removes with false.
            _pjfrEquipmentFullService.RemoveList(equipmentObservations.List.Select(x => x.Equipment.Equipment_Index), doReconcileTotals: true);
            _pjfrEventFullService.RemoveList(eventObservations.List.Select(x => x.Event.Event_Index), doReconcileTotals: true);
            _pjfrExtraFullService.RemoveList(extraObservations.List.Select(x => x.Extra.Extra_Index), doReconcileTotals: true);
            _pjfrJournalEntryFullService.RemoveList(journalObservations.List.Select(x => x.JournalEntry.Journal_Entry_Index), doReconcileTotals: true);
            _pjfrLaborFullService.RemoveList(laborObservations.List.Select(x => x.Labor.Labor_Index), doReconcileTotals: true);
            _pjfrMaterialFullService.RemoveList(materialObservations.List.Select(x => x.Material.Material_Index), doReconcileTotals: true);
            _pjfrSubcontractorFullService.RemoveList(subcontractorObservations.List.Select(x => x.Subcontractor.Subcontractor_Index), doReconcileTotals: true);
            _pjfrVisitorFullService.RemoveList(visitorObservations.List.Select(x => x.Visitor.Visitor_Index), doReconcileTotals: true);
            // Weather observations are keyed by FR_Weather_Index, not by a name that matches the
            // kind.
            _pjfrWeatherSiteConditionsFullService.RemoveList(weatherSiteConditionsObservations.List.Select(x => x.WeatherSiteConditions.FR_Weather_Index), doReconcileTotals: true);
            _pjfrWorkActivitiesFullService.RemoveList(workActivitiesObservations.List.Select(x => x.WorkActivities.Wrk_Activity_Index), doReconcileTotals: true);
            _pjfrPayrollTimeFullService.RemoveList(payrollTimeObservations.List.Select(x => x.PayrollTime.Payroll_Index), doReconcileTotals: true);

            // The report is loaded before Remove so the object, including its Finalized flag, is
            // still in hand for the check and the log entry afterward.
            PJFRFieldReportFull fieldReport = _pjfrFieldReportFullService.Get(fieldReportKey);
            _pjfrFieldReportFullService.Remove(fieldReport);
            // Only a finalized report produces a removal log entry. A report that is not finalized
            // is removed without one.
            if (fieldReport.FieldReport.Finalized)
            {
                // The log description comes from the Remove member of the logging task enum, via
                // the constants helper.
                string description =
                    Constants.FieldReportLoggingConstants.GetTaskDescriptionFromEnum(Constants.FieldReportLoggingConstants.LogTask.Remove);
                // The entity passed here is the in-memory copy captured before the report was
                // removed.
                _pjfrLoggingService.LogRemove(fieldReport, description);
            }
        }

        /// <summary>
        /// Each getter wraps the index in a new query object with only frid set. It runs no
        /// validation and carries no permission attribute, unlike the remove entry points.
        /// </summary>
        public PJFObservationList<PJFREquipmentFull> GetEquipmentObservations(double fieldReportIndex)
        {
            return _pjfrEquipmentFullService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex });
        }

        public PJFObservationList<PJFREventFull> GetEventObservations(double fieldReportIndex)
        {
            return _pjfrEventFullService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex });
        }

        public PJFObservationList<PJFRExtraFull> GetExtraObservations(double fieldReportIndex)
        {
            return _pjfrExtraFullService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex });
        }

        public PJFObservationList<PJFRJournalEntryFull> GetJournalEntryObservations(double fieldReportIndex)
        {
            return _pjfrJournalEntryFullService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex });
        }

        public PJFObservationList<PJFRLaborFull> GetLaborObservations(double fieldReportIndex)
        {
            return _pjfrLaborFullService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex });
        }

        public PJFObservationList<PJFRMaterialFull> GetMaterialObservations(double fieldReportIndex)
        {
            return _pjfrMaterialFullService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex });
        }

        public PJFObservationList<PJFRPayrollTimeFull> GetPayrollTimeObservations(double fieldReportIndex)
        {
            return _pjfrPayrollTimeFullService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex });
        }

        public PJFObservationList<PJFRSubcontractorFull> GetSubcontractorObservations(double fieldReportIndex)
        {
            return _pjfrSubcontractorFullService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex });
        }

        public PJFObservationList<PJFRVisitorFull> GetVisitorObservations(double fieldReportIndex)
        {
            return _pjfrVisitorFullService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex });
        }

        public PJFObservationList<PJFRWorkActivitiesFull> GetWorkActivitiesObservations(double fieldReportIndex)
        {
            return _pjfrWorkActivitiesFullService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex });
        }

        public PJFObservationList<PJFRWeatherSiteConditionsFull> GetWeatherSiteConditionsObservations(double fieldReportIndex)
        {
            // Weather and site conditions are read the same way as the other kinds.
            return _pjfrWeatherSiteConditionsFullService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex });
        }
    }
}
