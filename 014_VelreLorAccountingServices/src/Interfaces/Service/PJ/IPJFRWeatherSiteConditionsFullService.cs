/*
 * Extends the shared observation service for weather and site conditions with reads by
 * PJFRWeatherSiteConditionsKey or by index.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    public interface IPJFRWeatherSiteConditionsFullService : IPJFRObservationService<PJFRWeatherSiteConditionsFull, PJFRWeatherSiteConditionsFull>
    {
        PJFRWeatherSiteConditionsFull Get(PJFRWeatherSiteConditionsKey key);

        PJFRWeatherSiteConditionsFull GetByWeatherIndex(double wid);
    }
}
