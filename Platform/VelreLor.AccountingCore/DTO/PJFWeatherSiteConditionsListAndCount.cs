using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// A page of weather site conditions observations of a field report with the count of all rows.
    /// </summary>
    public class PJFWeatherSiteConditionsListAndCount : PJFObservationList<PJFRWeatherSiteConditionsFull>
    {
    }
}
