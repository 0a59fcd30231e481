/*
 * Declares operations across every observation kind of one field report. Through a delete DTO, it
 * can remove the whole report or remove it from Dpp. It also has one getter per observation kind,
 * each returning a PJFObservationList of that kind's full entity.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;

    public interface IPJFRFieldReportMasterService
    {
        void RemoveEntireFieldReport(PJFObservationDeleteDTO deleteDto);

        void RemoveFromDpp(PJFObservationDeleteDTO deleteDto);

        /// <summary>
        /// These getters take the field report index directly. By contrast, GetListByFieldReport on
        /// IPJFRObservationService takes a PJFObservationListDTO.
        /// </summary>
        PJFObservationList<PJFREquipmentFull> GetEquipmentObservations(double fieldReportIndex);

        PJFObservationList<PJFREventFull> GetEventObservations(double fieldReportIndex);

        PJFObservationList<PJFRExtraFull> GetExtraObservations(double fieldReportIndex);

        PJFObservationList<PJFRJournalEntryFull> GetJournalEntryObservations(double fieldReportIndex);

        PJFObservationList<PJFRLaborFull> GetLaborObservations(double fieldReportIndex);

        PJFObservationList<PJFRMaterialFull> GetMaterialObservations(double fieldReportIndex);

        PJFObservationList<PJFRPayrollTimeFull> GetPayrollTimeObservations(double fieldReportIndex);

        PJFObservationList<PJFRSubcontractorFull> GetSubcontractorObservations(double fieldReportIndex);

        PJFObservationList<PJFRVisitorFull> GetVisitorObservations(double fieldReportIndex);

        PJFObservationList<PJFRWorkActivitiesFull> GetWorkActivitiesObservations(double fieldReportIndex);

        PJFObservationList<PJFRWeatherSiteConditionsFull> GetWeatherSiteConditionsObservations(double fieldReportIndex);
    }
}
