/*
 * Declares one count lookup per observation kind. Each takes a field report index and returns a
 * PJFRObservationCount.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// The eleven kinds counted here match the eleven getters of IPJFRFieldReportMasterService, so
    /// adding a kind there means adding a count here as well.
    /// </summary>
    public interface IPJFRObservationCountService
    {
        PJFRObservationCount GetEquipmentObservationCount(double frid);

        PJFRObservationCount GetEventObservationCount(double frid);

        PJFRObservationCount GetExtraObservationCount(double frid);

        PJFRObservationCount GetJournalEntryObservationCount(double frid);

        PJFRObservationCount GetLaborObservationCount(double frid);

        PJFRObservationCount GetMaterialObservationCount(double frid);

        PJFRObservationCount GetSubcontractorObservationCount(double frid);

        PJFRObservationCount GetVisitorObservationCount(double frid);

        PJFRObservationCount GetWeatherSiteConditionObservationCount(double frid);

        PJFRObservationCount GetWorkActivitiesObservationCount(double frid);

        PJFRObservationCount GetPayrollTimeObservationCount(double frid);
    }
}
