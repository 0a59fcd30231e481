using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.AB.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.Mobile.RolesProviderService;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Service validator for the <see cref="IPJFRLaborFullServiceValidator"/>
    /// </summary>
    public class PJFRLaborFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRLabor, PJFRLaborKey, PJFRLaborFull>, IPJFRLaborFullServiceValidator
    {
        /// <summary>
        /// Held as Lazy so the field report validator is only resolved on first use, in GetList;
        /// the constructor never touches Value.
        /// </summary>
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
        private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="pjFRFieldReportRepository"></param>
        /// <param name="pjFRFieldReportParentContextRepository"></param>
        /// <param name="rolesProviderService"></param>
        /// <param name="masterSQLMetaDataService"></param>
        /// <param name="pjFRLaborRepository"></param>
        /// <param name="pjFRFieldReportFullServiceValidator"></param>
        /// <param name="abContactServiceValidator"></param>
        public PJFRLaborFullServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository,
                                              IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
                                             IRolesProviderService rolesProviderService,
                                             IMasterSQLMetaDataService masterSQLMetaDataService,
                                               IPJFRLaborRepository pjFRLaborRepository,
                                             Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator,
                                             Lazy<IABContactServiceValidator> abContactServiceValidator)
           : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, masterSQLMetaDataService,
                 pjFRLaborRepository, MasterSQLMetaDataService.MetaDataAlias.Labor)
        {
            // Null checks fail at construction rather than at the first call that reads Value.
            _pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
            _abContactServiceValidator = abContactServiceValidator ?? throw new ArgumentNullException(nameof(abContactServiceValidator));
        }

        /// <summary>
        /// Checks if a <see cref="PJFRLabor"/>exists at the given key
        /// </summary>
        /// <param name="key">identifier of the <see cref="PJFRLabor"/></param>
        /// <param name="minimumCheck">whether to stop on first failure or to check as many fields as possible</param>
        /// <returns>The retrieved <see cref="PJFRLabor"/>></returns>
        public PJFRLabor Exists(PJFRLaborKey key, bool minimumCheck = false)
        {
            // Looks the labor row up by Labor_Index and reports InvalidLabor when absent;
            // minimumCheck is passed through unchanged to the base check.
            return Exists(key, nameof(PJFRLaborKey.Labor_Index), () => key.Labor_Index, ValidationMessages.InvalidLabor, minimumCheck);
        }

        /// <summary>
        /// Validate the keys passed into the Get endpoint
        /// </summary>
        /// <param name="key">The key of the observation entity being requested</param>
        public void ValidateGet(PJFRLaborKey key)
        {
            // Only existence is checked here; the returned entity is discarded.
            Exists(key);
        }

        /// <summary>
        /// Validate the list DTO passed into the Get List endpoint
        /// </summary>
        /// <param name="observationListDTO">The DTO containing all the request inputs</param>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            // A null DTO throws at once, before the sort field or field report are read, since
            // both dereference it.
            if (observationListDTO == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFObservationListDTO)));
            }

            // The sort field must name a property of the entity, matched without regard to case.
            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
            // The frid on the request must point at an existing field report, otherwise listing
            // its labor rows is rejected.
            _pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey
            {
                Field_Report_Index = observationListDTO.frid
            });
        }

        /// <summary>
        /// Validate whether an observation is able to be removed from a <see cref="PJFRFieldReport"/>
        /// </summary>
        /// <param name="observationDeleteDTO">The observation being removed</param>
        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // The base compares the labor row found by index with its Field_Report_Index, so the
            // row must belong to the report named in the delete request.
            ValidateRemoveObservation<PJFRLabor>(index => Exists(new PJFRLaborKey { Labor_Index = index }), labor => labor.Field_Report_Index,
                                                     observationDeleteDTO);
        }

        /// <summary>
        /// Validates a <see cref="PJFRLaborFull"/> prior to saving
        /// </summary>
        /// <param name="fullEntity">The <see cref="PJFRLaborFull"/> of the entity to validate</param>
        public override void ValidateSave(PJFRLaborFull fullEntity)
        {
            // Errors are collected rather than thrown one by one, so the caller gets every failure
            // from a single save in one ServiceValidationException.
            var errorList = ValidateSaveObservation<PJFRLaborFull>(fullEntity).ToList();

            var labor = fullEntity?.Labor;
            if (labor == null)
            {
                // A missing Labor body is reported as an error instead of throwing, so the
                // employee check below still runs and its errors are added too.
                errorList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRLabor)));
            }
            else
            {
                // Hours are only format-checked when supplied; an unset value is left alone.
                errorList.AddRange(VerifyFieldIsSetThenRunCheck(labor, nameof(PJFRLabor.Regular_Hours_Worked), MetadataFormattedDoubleFieldCheck));
                errorList.AddRange(VerifyFieldIsSetThenRunCheck(labor, nameof(PJFRLabor.Overtime_Hours_Worked), MetadataFormattedDoubleFieldCheck));

                errorList.AddRange(VerifyFieldIsSetThenRunCheck(labor, nameof(PJFRLabor.FR_LBR_UD_Num), MetadataFormattedDoubleFieldCheck));
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(labor, nameof(PJFRLabor.FR_LBR_UD_Txt)));

                // A set Labor_Index means this save is an update of an existing row; with no index
                // it is an add, and the update checks are skipped.
                if (FieldIsSet(labor, nameof(PJFRLabor.Labor_Index)))
                {
                    errorList.AddRange(ValidateUpdate(labor));
                }
            }

            // The employee is optional per the null-conditional chain, but when a contact key is
            // given it must exist and be a person contact.
            errorList.AddRange(ValidateContactID(fullEntity?.Employee?.ABContact?.PrimaryKey, nameof(fullEntity.Employee),
                _abContactServiceValidator.Value.ExistsAndIsPersonContact));

            // Throws only after all checks have run; an empty list means the save may go ahead.
            if (errorList.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorList);
            }
        }

        /// <summary>
        /// Validates a <see cref="PJFRLabor"/> prior to saving for an update - this is called from <see cref="ValidateSave(PJFRLaborFull)"/>
        /// </summary>
        /// <param name="entity">The <see cref="PJFRLabor"/> of the entity to validate</param>
        private IEnumerable<string> ValidateUpdate(PJFRLabor entity)
        {
            var errorList = new List<string>();
            // Loads the stored row so readonly fields can be compared against what the caller
            // sent.
            var existing = Exists(entity.PrimaryKey);

            errorList.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRLabor.Field_Report_Index)));
            // Stamp, row ID and row version must match the stored row; a client may not change
            // them on update.
            errorList.AddRange(MetadataReadonlyFieldCheck(existing, entity, nameof(PJFRLabor.Operator_Stamp)));
            errorList.AddRange(ValidateDateTimeStamp(existing, entity, nameof(PJFRLabor.DateTimeStamp)));
            errorList.AddRange(MetadataReadonlyFieldCheck(existing, entity, nameof(PJFRLabor.Row_ID)));
            errorList.AddRange(MetadataReadonlyFieldCheck(existing, entity, nameof(PJFRLabor.Row_Version)));

            return errorList;
        }
    }
}
