namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    using System;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
    using VelreLor.AccountingCore.SecurityHelpers;
    using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
    using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
    using VelreLor.AccountingServices.Interfaces.Validator;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

    using Sage.SUDA.dbo;
    /// <summary>
    /// Provides methods or querying and manipulating PJFRWeather data.
    /// </summary>
    public class PJFRWeatherSQLService : IPJFRWeatherSQLService
    {
        #region private members

        /// <summary>
        /// Reads weather site and condition rows for a field report; the repository does the query,
        /// this class only validates first.
        /// </summary>
        private readonly IPJFRWeatherSQLRepository _repository;
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> _validator;

        #endregion

        #region constructors

        /// <summary>
        /// Constructs a new PJFRWeatherSQLService.
        /// </summary>
        /// <param name="repository">The repository which retrieves the data.</param>
        /// <param name="validator">The PJFR Observation SQL Service Validator to use in validating and securing service calls.</param>

        public PJFRWeatherSQLService(IPJFRWeatherSQLRepository repository, IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST> validator)
        {
            // Null dependencies fail at construction so a misconfigured container surfaces
            // immediately rather than on the first call.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        #endregion

        #region methods

        /// <summary>
        ///     Gets a list of PJFR Weather Sites and Conditions for a specific Field Report.
        /// </summary>
        /// <param name="dto">list dto to filter the results</param>
        /// <returns>If successful, returns the list.  Otherwise, throws an exception.</returns>
        public PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // The empty entity only gives the validator the row type to check access against; it
            // carries no data.
            var validatorEntity = new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST();
            // Validation runs before the repository so an invalid or unauthorized request never
            // reaches the database.
            _validator.ValidateGetList(dto, validatorEntity);

            var result = _repository.GetList(dto);

            return result;
        }
        #endregion
    }
}
