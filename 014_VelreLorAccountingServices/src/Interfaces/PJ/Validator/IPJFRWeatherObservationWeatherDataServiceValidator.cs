/*
 * Declares a void validation method for a live weather request by zip code.
 */
using VelreLor.WeatherService.Entities.DTOs;

namespace VelreLor.AccountingServices.Interfaces.PJ.Validator
{
    public interface IPJFRWeatherObservationWeatherDataServiceValidator
    {
        void ValidateGetLiveWeatherDataByZipcode(WeatherRequestByZipDTO dto);
    }
}
