using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Checks the weather and site conditions observations of a field report before they are read, listed, saved or removed.
    /// </summary>
    public interface IPJFRWeatherSiteConditionsFullServiceValidator : IPJFRObservationServiceValidator<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey, PJFRWeatherSiteConditionsFull>
    {
    }
}
