/*
 * Fetches live weather for a zip code and reshapes it into the prefill fields of a field report
 * weather observation. GetPrefillWeatherDataByZipCode validates the request, calls the weather
 * service and fails on a null result. It then hands the result to MapWeatherDTO, which turns the
 * values into the strings and numbers the observation fields use.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.PJ.Validator;
using VelreLor.WeatherService.Entities.DTOs;
using VelreLor.WeatherService.Interfaces.Services;
using System;
using System.Globalization;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    public class PJFRWeatherObservationWeatherDataService : IPJFRWeatherObservationWeatherDataService
    {
        private readonly IPJFRWeatherObservationWeatherDataServiceValidator _weatherObservatoinWeatherDataServiceValidator;
        private readonly IWeatherService _weatherService;

        public PJFRWeatherObservationWeatherDataService(
            IWeatherService weatherService,
            IPJFRWeatherObservationWeatherDataServiceValidator validator)
        {
            _weatherService = weatherService ?? throw new ArgumentNullException(nameof(weatherService));
            _weatherObservatoinWeatherDataServiceValidator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        public PJFRWeatherObservationPrefillWeatherDataDTO GetPrefillWeatherDataByZipCode(WeatherRequestByZipDTO dto)
        {
            _weatherObservatoinWeatherDataServiceValidator.ValidateGetLiveWeatherDataByZipcode(dto);

            var weatherDTO = _weatherService.GetLiveWeatherDataByZipcode(dto);

            // A null result becomes a general Exception rather than an empty prefill.
            if (weatherDTO == null)
            {
                throw new Exception("Failed to get weather data from the third-party weather service");
            }

            return MapWeatherDTO(weatherDTO);
        }

        private PJFRWeatherObservationPrefillWeatherDataDTO MapWeatherDTO(WeatherDTO dto)
        {
            // Formatted with the current culture, unlike the humidity, wind and sky text below.
            // The same value is used for both From_Time and To_Time, and a null reading time
            // leaves both null.
            var readingTime = dto.ReadingTime?.ToString(CultureInfo.CurrentCulture);
            
            // A missing temperature or precipitation becomes 0.0. Wind and sky text are built from
            // parts, and null parts become empty text. For example, speed 12, "mph" and "NW" give
            // "12 mph NW", and coverage 40, visibility 10 and "mi" give "40% cloud coverage, 10 mi
            // visibility". City is "id, name" when CityID is non-empty, and the name alone
            // otherwise.
            var output = new PJFRWeatherObservationPrefillWeatherDataDTO()
            {
                WeatherSiteConditions = new PJFRWeatherSiteConditions()
                {
                    FR_Weather = dto.Weather,
                    FR_Humidity = dto.Humidity?.ToString(CultureInfo.InvariantCulture),
                    Temperature = dto.Temperature ?? 0.0,
                    Temperature_UOM = dto.TemperatureUOM,
                    Precipitation = dto.Precipitation ?? 0.0,
                    Precipitation_UOM = dto.PrecipitationUOM,
                    FR_Wind = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0} {1} {2}",
                        dto.WindSpeed,
                        dto.WindUOM,
                        dto.WindDirection),
                    From_Time = readingTime, // For live weather reports, use ReadingTime for the value From_Time
                    To_Time = readingTime, // For live weather reports, use ReadingTime for the value To_Time
                    FR_Sky = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0}% cloud coverage, {1} {2} visibility",
                        dto.SkyCoverage,
                        dto.Visibility,
                        dto.VisibilityUOM)
                },
                City = !string.IsNullOrEmpty(dto.CityID) ?
                    string.Format(CultureInfo.InvariantCulture, "{0}, {1}", dto.CityID, dto.CityName) :
                    dto.CityName,
                State = dto.State,
                Zipcode = dto.Zipcode
            };

            // Rounds to two decimals, with midpoints going to the even digit; for example, 1.234
            // becomes 1.23 and 0.125 becomes 0.12.
            output.WeatherSiteConditions.Precipitation = Math.Round(output.WeatherSiteConditions.Precipitation, 2);

            return output;
        }
    }
}
