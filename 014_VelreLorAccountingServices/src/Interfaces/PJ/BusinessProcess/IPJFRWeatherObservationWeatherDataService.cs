/*
 * Declares a lookup that takes a weather request by zip code and returns prefill weather data for
 * a weather observation.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.WeatherService.Entities.DTOs;

namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    public interface IPJFRWeatherObservationWeatherDataService
    {
        PJFRWeatherObservationPrefillWeatherDataDTO GetPrefillWeatherDataByZipCode(WeatherRequestByZipDTO dto);
    }
}
