using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.WeatherService.Entities.DTOs;

namespace VelreLor.WeatherService.Interfaces.Services
{
    /// <summary>
    /// IWeatherService: the members the services of part 014 call.
    /// </summary>
    public interface IWeatherService
    {
        /// <summary>Member the callers use.</summary>
        WeatherDTO GetLiveWeatherDataByZipcode(WeatherRequestByZipDTO dto);
    }
}
