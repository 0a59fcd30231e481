using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using VelreLor.WeatherService.Entities.DTOs;

namespace VelreLor.WeatherService.Interfaces.Services
{
    /// <summary>
    /// IWeatherService: the members the services of part 014 call.
    /// </summary>
    public interface IWeatherService
    {
        /// <summary>Member the callers use.</summary>
        WeatherDTO GetLiveWeatherDataByZipcode(WeatherRequestByZipDTO p0);
    }
}
