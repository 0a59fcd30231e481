using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.IRepositories;
using VelreLor.Mobile.RolesProviderService;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Models;

using ValidationException = VelreLor.AccountingCore.Models.ValidationException;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>Provides methods for validating PJFRWeatherSiteConditionsFull services for project observations</summary>
    public class PJFRWeatherSiteConditionsFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey, PJFRWeatherSiteConditionsFull>, IPJFRWeatherSiteConditionsFullServiceValidator
    {
        /// <summary>
        /// Constructor for the <see cref="PJFRWeatherSiteConditionsFullServiceValidator"/> class.
        /// </summary>
        /// <param name="pjfrFieldReportRepository">repository class for PJ field reports</param>
        /// <param name="pjfrFieldReportParentContextRepository">repository class for PJ field report parents</param>
        /// <param name="rolesProviderService">>provides an abstraction over user security role access</param>
        /// <param name="masterSqlMetaDataService">provides functionality to access table and field metadata</param>
        /// <param name="pjfrWeatherSiteConditionsRepository">repository class for weather site conditions</param>
        public PJFRWeatherSiteConditionsFullServiceValidator(IPJFRFieldReportRepository pjfrFieldReportRepository,
            IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository,
            IRolesProviderService rolesProviderService,
            IMasterSQLMetaDataService masterSqlMetaDataService,
            IPJFRWeatherSiteConditionsRepository pjfrWeatherSiteConditionsRepository)
            : base(pjfrFieldReportRepository, pjfrFieldReportParentContextRepository, rolesProviderService, masterSqlMetaDataService, pjfrWeatherSiteConditionsRepository, MasterSQLMetaDataService.MetaDataAlias.Weather)
        {
        }

        /// <summary>
        /// Validates that a weather site condition in a field report exists
        /// </summary>
        /// <param name="key">PJFRWeatherSiteConditionsKey instance with the weather site condition to validate</param>
        /// <param name="minimumCheck">validates at a minimum check that the observation and parent exist if true</param>
        /// <returns>Valid weather site condition instance</returns>
        /// <exception cref="ValidationException">See <see cref="PropertiesJournalProjectFieldReportValidatorBase{T}.Exists(T,string,Func{int},string,bool)"/></exception>
        public PJFRWeatherSiteConditions Exists(PJFRWeatherSiteConditionsKey key, bool minimumCheck = false)
        {
            // Checks by FR_Weather_Index and reports the weather-specific message when the row or
            // its parent is missing.
            return Exists(
                key,
                nameof(key.FR_Weather_Index),
                () => key.FR_Weather_Index,
                ValidationMessages.InvalidWeatherSiteConditions,
                minimumCheck);
        }

        /// <summary>
        /// Properties that should not be validated when they are unchanged
        /// </summary>
        /// <returns>List of propety names</returns>
        public override IReadOnlyCollection<string> PropertiesToNotValidateWhenUnchanged()
        {
            // Returns one shared read-only array, so every caller gets the same instance.
            return IGNORE_WHEN_UNCHANGED;
        }

        /// <summary>
        /// Validates that a PJFRWeatherSiteConditionsFull service GET should execute successfully
        /// </summary>
        /// <param name="key">PJFRWeatherSiteConditionsKey instance to validate</param>
        public void ValidateGet(PJFRWeatherSiteConditionsKey key)
        {
            // Only the exception matters; the found row is dropped.
            Exists(key);
        }

        /// <summary>
        /// Validates that a PJFRWeatherSiteConditionsFull service GETLIST should execute successfully
        /// </summary>
        /// <param name="observationListDTO">PJFObservationListDTO instance to validate</param>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            // Unlike the visitor validator, this throws a ServiceValidationException with code 3.
            if (observationListDTO == null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty,
                    String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFObservationListDTO)), 3);
            }
            // The sort field must match a weather property, ignoring case.
            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
            // The parent report is checked through this class's own base method.
            this.FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
        }

        /// <summary>
        /// Validates that a PJFRWeatherSiteConditionsFull service REMOVE should execute successfully
        /// </summary>
        /// <param name="observationDeleteDTO">PJFObservationDeleteDTO instance to validate</param>
        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // The key is built from observationDeleteDTO.ObservationIndex instead of the lambda's
            // index argument.
            ValidateRemoveObservation<PJFRWeatherSiteConditions>(index => Exists(new PJFRWeatherSiteConditionsKey { FR_Weather_Index = observationDeleteDTO.ObservationIndex }),
                conditions => conditions.Field_Report_Index,
                observationDeleteDTO);
        }

        /// <summary>
        /// Validates that a observation and weather site conditions can be saved
        /// </summary>
        /// <param name="fullEntity">Entity to be saved</param>
        public override void ValidateSave(PJFRWeatherSiteConditionsFull fullEntity)
        {
            // Observation-level messages come first; entity messages are appended so one throw
            // reports everything.
            var validationMessages = ValidateSaveObservation(fullEntity).ToList();

            // A null full entity yields a null entity here, and it is reported as missing instead
            // of throwing.
            PJFRWeatherSiteConditions entity = fullEntity?.WeatherSiteConditions;

            if (entity is null)
            {
                validationMessages.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRWeatherSiteConditionsFull.WeatherSiteConditions)));
            }
            else
            {

                // Ground condition is optional; when it is set it must be one of the custom list
                // values from metadata.
                if (FieldIsSet(entity, nameof(PJFRWeatherSiteConditions.FR_Ground_Cond)))
                {
                    validationMessages.AddRange(MetadataIsInCustomListCheck(entity, nameof(PJFRWeatherSiteConditions.FR_Ground_Cond)));
                }

                // Precipitation and temperature are checked as formatted doubles only when
                // present.
                validationMessages.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(PJFRWeatherSiteConditions.Precipitation),
                    MetadataFormattedDoubleFieldCheck));

                validationMessages.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(PJFRWeatherSiteConditions.Temperature),
                    MetadataFormattedDoubleFieldCheck));

                // Time values are stored as text, so only their length is checked.
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRWeatherSiteConditions.To_Time)));
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRWeatherSiteConditions.From_Time)));
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRWeatherSiteConditions.FR_Weather)));
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRWeatherSiteConditions.FR_Humidity)));
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRWeatherSiteConditions.FR_Sky)));
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRWeatherSiteConditions.FR_Wind)));

                // The unit-of-measure fields are checked only for length, not against a list.
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRWeatherSiteConditions.Precipitation_UOM)));
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRWeatherSiteConditions.Temperature_UOM)));

                validationMessages.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(PJFRWeatherSiteConditions.FR_WSC_UD_Num),
                    MetadataFormattedDoubleFieldCheck));
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRWeatherSiteConditions.FR_WSC_UD_Txt)));

                // A set weather index marks an update to an existing row.
                if (FieldIsSet(entity, nameof(PJFRWeatherSiteConditions.FR_Weather_Index)))
                {
                    // ValidateUpdate throws when the row is missing, so dbEntity is filled
                    // whenever control returns.
                    validationMessages.AddRange(ValidateUpdate(entity, out var dbEntity));

                    if (dbEntity != null)
                    {
                        // Stored concurrency and row identity values are copied onto the incoming
                        // entity after the read-only checks compared them, so the save carries the
                        // database values.
                        entity.Row_ID = dbEntity.Row_ID;
                        entity.Row_Version = dbEntity.Row_Version;
                        entity.DateTimeStamp = dbEntity.DateTimeStamp;
                    }
                }
            }

            if (validationMessages.Any())
            {
                // Same code 7 as the visitor save, so callers can treat save failures the same
                // way.
                throw new ServiceValidationException(String.Empty, String.Empty, validationMessages, 7);
            }
        }

        private IEnumerable<string> ValidateUpdate(PJFRWeatherSiteConditions entity, out PJFRWeatherSiteConditions dbEntity)
        {
            var validationMessages = new List<string>();
            
            // Throws when the row does not exist.
            dbEntity = Exists(entity.PrimaryKey);

            validationMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRWeatherSiteConditions.Field_Report_Index)));
            validationMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRWeatherSiteConditions.Operator_Stamp)));
            // The timestamp check is kept apart from the read-only checks so a stale edit can be
            // reported.
            validationMessages.AddRange(ValidateDateTimeStamp(dbEntity, entity,nameof(PJFRWeatherSiteConditions.DateTimeStamp)));
            validationMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity,entity, nameof(PJFRWeatherSiteConditions.Row_ID)));
            validationMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRWeatherSiteConditions.Row_Version)));
            
            return validationMessages;
        }

        /// <summary>
        /// Ground condition is skipped when unchanged, so a stored value no longer in the custom
        /// list does not block saving other edits.
        /// </summary>
        private static readonly IReadOnlyCollection<string> IGNORE_WHEN_UNCHANGED = new string[] {nameof(PJFRWeatherSiteConditions.FR_Ground_Cond)};
    }
}
