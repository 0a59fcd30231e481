using System;
using System.Collections.Generic;
using VelreLor.WeatherService.Entities.DTOs;

namespace VelreLor.WeatherService.Interfaces.Services
{
    /// <summary>
    /// Weather service: the members the services of part 014 call.
    /// </summary>
    public interface IWeatherService
    {
        /// <summary>The live weather data by zipcode.</summary>
        WeatherDTO GetLiveWeatherDataByZipcode(WeatherRequestByZipDTO dto);
    }
}
