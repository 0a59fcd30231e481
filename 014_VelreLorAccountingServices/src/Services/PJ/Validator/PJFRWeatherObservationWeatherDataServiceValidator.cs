using VelreLor.AccountingCore.Interfaces.IRepositories;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.PJ.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.WeatherService.Entities.DTOs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// validation class for the observed weather data feature
    /// </summary>
    public class PJFRWeatherObservationWeatherDataServiceValidator : IPJFRWeatherObservationWeatherDataServiceValidator
    {
        /// <summary>
        /// Lazy, so the disclaimer repository is only resolved when a live weather request is
        /// validated.
        /// </summary>
        private readonly Lazy<AccountingSQLRepositories.Interfaces.Repositories.IWeatherDisclaimerStatusRepository> _weatherDisclaimerStatusRepository;

        /// <summary>
        /// Constructor for the <see cref="PJFRWeatherObservationWeatherDataServiceValidator"/>
        /// </summary>
        /// <param name="weatherDisclaimerStatusRepository">repository for the user's weather disclaimer acceptance status</param>
        public PJFRWeatherObservationWeatherDataServiceValidator(Lazy<AccountingSQLRepositories.Interfaces.Repositories.IWeatherDisclaimerStatusRepository> weatherDisclaimerStatusRepository)
        {
            // Not null-checked here, unlike the other validators; a null wrapper fails only when
            // the disclaimer is checked.
            _weatherDisclaimerStatusRepository = weatherDisclaimerStatusRepository;
        }

        /// <summary>
        /// Validates that observed weather can be retreived by the supplied ZIP Code
        /// </summary>
        /// <param name="dto">DTO containing the information to use</param>
        /// <exception cref="ValidationException">Thrown when the request is missing, has no ZIP Code, or the weather disclaimer was not accepted</exception>
        public void ValidateGetLiveWeatherDataByZipcode(WeatherRequestByZipDTO dto)
        {
            // A missing request is rejected at once, before the disclaimer repository is touched.
            if(dto == null)
            {
                throw new ValidationException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, nameof(WeatherRequestByZipDTO)));
            }

            var validationMessages = new List<string>();

            // Whitespace counts as a code here; only null or empty is rejected.
            if (String.IsNullOrEmpty(dto.Zipcode))
            {
                validationMessages.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.PostalCodeRequired));
            }

            // The disclaimer is checked even when the code is missing, so both problems can be
            // reported together.
            if (!_weatherDisclaimerStatusRepository.Value.UserHasAcceptedWeatherDisclaimer())
            {
                validationMessages.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.UserDidNotAcceptThirdPartyWeatherServiceDisclaimer));
            }

            if (validationMessages.Any())
            {
                // Both messages are thrown together so the user sees each missing requirement at
                // once.
                throw new ValidationException(string.Empty, string.Empty, validationMessages);
            }
        }
    }
}
