using System;

namespace VelreLor.WeatherService.Entities.DTOs
{
    /// <summary>
    /// Asks the weather service for the live weather at a postal code.
    /// </summary>
    public class WeatherRequestByZipDTO
    {
        /// <summary>The postal code.</summary>
        public string Zipcode { get; set; }
    }

    /// <summary>
    /// The live weather the weather service reports for a place.
    /// </summary>
    public class WeatherDTO
    {
        /// <summary>The postal code.</summary>
        public string Zipcode { get; set; }
        /// <summary>Identifier of the city.</summary>
        public string CityID { get; set; }
        /// <summary>Name of the city.</summary>
        public string CityName { get; set; }
        /// <summary>State of the city.</summary>
        public string State { get; set; }
        /// <summary>When the reading was taken.</summary>
        public DateTime? ReadingTime { get; set; }
        /// <summary>Weather in words.</summary>
        public string Weather { get; set; }
        /// <summary>Relative humidity in percent.</summary>
        public double? Humidity { get; set; }
        /// <summary>Temperature.</summary>
        public double? Temperature { get; set; }
        /// <summary>Unit of the temperature.</summary>
        public string TemperatureUOM { get; set; }
        /// <summary>Precipitation.</summary>
        public double? Precipitation { get; set; }
        /// <summary>Unit of the precipitation.</summary>
        public string PrecipitationUOM { get; set; }
        /// <summary>Wind speed.</summary>
        public double? WindSpeed { get; set; }
        /// <summary>Unit of the wind speed.</summary>
        public string WindUOM { get; set; }
        /// <summary>Wind direction.</summary>
        public string WindDirection { get; set; }
        /// <summary>Sky coverage in percent.</summary>
        public double? SkyCoverage { get; set; }
        /// <summary>Visibility.</summary>
        public double? Visibility { get; set; }
        /// <summary>Unit of the visibility.</summary>
        public string VisibilityUOM { get; set; }
    }
}
