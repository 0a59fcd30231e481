using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJFR weather observation prefill weather data DTO.
    /// </summary>
    public class PJFRWeatherObservationPrefillWeatherDataDTO
    {
        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the weather site conditions.
        /// </summary>
        public PJFRWeatherSiteConditions WeatherSiteConditions { get; set; }

        /// <summary>
        /// Gets or sets the zipcode.
        /// </summary>
        public string Zipcode { get; set; }
    }
}
