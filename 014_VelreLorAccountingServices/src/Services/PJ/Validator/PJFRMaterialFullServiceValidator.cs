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
    /// Service validation for <see cref="IPJFRMaterialFullServiceValidator"/>
    /// </summary>
    public class PJFRMaterialFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRMaterial, PJFRMaterialKey, PJFRMaterialFull>, IPJFRMaterialFullServiceValidator
    {
        /// <summary>
        /// Lazy for the same reason as in the labor validator: only resolved when GetList or a save
        /// calls Value.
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
        /// <param name="pjFRMaterialRepository"></param>
        /// <param name="pjFRFieldReportFullServiceValidator"></param>
        /// <param name="abContactServiceValidator"></param>
        public PJFRMaterialFullServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository,
                                                IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
                                               IRolesProviderService rolesProviderService,
                                               IMasterSQLMetaDataService masterSQLMetaDataService,
                                               IPJFRMaterialRepository pjFRMaterialRepository,
                                               Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator,
                                               Lazy<IABContactServiceValidator> abContactServiceValidator)
            : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, masterSQLMetaDataService,
                 pjFRMaterialRepository, MasterSQLMetaDataService.MetaDataAlias.PJ_Materials)
        {
            // Null checks fail at construction rather than at first use of Value.
            _pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
            _abContactServiceValidator = abContactServiceValidator ?? throw new ArgumentNullException(nameof(abContactServiceValidator));
        }

        /// <summary>
        /// Checks if a <see cref="PJFRMaterial"/>exists at the given key
        /// </summary>
        /// <param name="key">identifier of the <see cref="PJFRMaterial"/></param>
        /// <param name="minimumCheck">whether to stop on first failure or to check as many fields as possible</param>
        /// <returns>The retrieved <see cref="PJFRMaterial"/></returns>
        public PJFRMaterial Exists(PJFRMaterialKey key, bool minimumCheck = false)
        {
            // Looks the material row up by Material_Index and reports InvalidMaterial when absent.
            return Exists(key, nameof(PJFRMaterialKey.Material_Index), () => key.Material_Index, ValidationMessages.InvalidMaterial, minimumCheck);
        }

        /// <summary>
        /// Validate the keys passed into the Get endpoint
        /// </summary>
        /// <param name="key">The key of the observation entity being requested</param>
        public void ValidateGet(PJFRMaterialKey key)
        {
            // Only existence is checked; the retrieved entity is not used.
            Exists(key);
        }

        /// <summary>
        /// Validate the list DTO passed into the Get List endpoint
        /// </summary>
        /// <param name="observationListDTO">The DTO containing all the request inputs</param>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            // Rejects a null DTO before its SortField or frid are read.
            if (observationListDTO == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFObservationListDTO)));
            }

            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
            // Listing materials requires that the field report named by frid exists.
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
            // The material must belong to the field report given in the delete request, checked
            // through its Field_Report_Index.
            ValidateRemoveObservation<PJFRMaterial>(observationIndex => Exists(new PJFRMaterialKey { Material_Index = observationIndex }), material => material.Field_Report_Index,
                                                     observationDeleteDTO);
        }

        /// <summary>
        /// Validates a <see cref="PJFRMaterialFull"/> prior to saving
        /// </summary>
        /// <param name="fullEntity">The <see cref="PJFRMaterialFull"/> of the entity to validate</param>
        public override void ValidateSave(PJFRMaterialFull fullEntity)
        {
            // All errors are gathered so one save reports every failure together.
            var errorList = ValidateSaveObservation<PJFRMaterialFull>(fullEntity).ToList();

            var material = fullEntity?.Material;
            if (material == null)
            {
                // A null Material is recorded as an error, not thrown, so the three contact checks
                // below still contribute their errors.
                errorList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(fullEntity.Material)));
            }
            else
            {
                // Length checks against column metadata run whether the row is new or existing.
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(material, nameof(PJFRMaterial.Ticket_Number)));
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(material, nameof(PJFRMaterial.Received_Time)));

                // Quantity is only format-checked when it is supplied.
                errorList.AddRange(VerifyFieldIsSetThenRunCheck(material, nameof(PJFRMaterial.Quantity), MetadataFormattedDoubleFieldCheck));

                errorList.AddRange(MetadataUnformattedFieldLengthCheck(material, nameof(PJFRMaterial.Description)));
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(material, nameof(PJFRMaterial.Purchase_Order)));

                errorList.AddRange(MetadataUnformattedFieldLengthCheck(material, nameof(PJFRMaterial.FR_MAT_UD_Txt)));

                errorList.AddRange(VerifyFieldIsSetThenRunCheck(material, nameof(PJFRMaterial.FR_MAT_UD_Num), MetadataFormattedDoubleFieldCheck));

                // Material_Index decides the path: set means update against the stored row, unset
                // means add.
                errorList.AddRange(FieldIsSet(fullEntity?.Material, nameof(PJFRMaterial.Material_Index))
                    ? ValidateUpdate(material)
                    : ValidateAdd(material));
            }

            // Freight company and purchased-from must be company contacts when a key is given.
            errorList.AddRange(ValidateContactID(fullEntity?.FreightCompany?.ABContact?.PrimaryKey, nameof(fullEntity.FreightCompany),
                _abContactServiceValidator.Value.ExistsAndIsCompanyContact));

            errorList.AddRange(ValidateContactID(fullEntity?.PurchasedFrom?.ABContact?.PrimaryKey, nameof(fullEntity.PurchasedFrom),
                _abContactServiceValidator.Value.ExistsAndIsCompanyContact));

            // The receiver must be a person contact, unlike the two company contacts above.
            errorList.AddRange(ValidateContactID(fullEntity?.ReceivedBy?.ABContact?.PrimaryKey, nameof(fullEntity.ReceivedBy),
                _abContactServiceValidator.Value.ExistsAndIsPersonContact));

            // Throws once with the full list; no errors means the save may go ahead.
            if (errorList.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorList);
            }
        }

        /// <summary>
        /// Validates a <see cref="PJFRMaterial"/> prior to saving for an add - this is called from <see cref="ValidateSave(PJFRMaterialFull)"/>
        /// </summary>
        /// <param name="entity">The <see cref="PJFRMaterial"/> of the entity to validate</param>
        private IEnumerable<string> ValidateAdd(PJFRMaterial entity)
        {
            var errorList = new List<string>();
            // On add, a supplied unit of measure must come from the custom list; there is no
            // stored row to match it against.
            errorList.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(PJFRMaterial.Quantity_UOM), MetadataIsInCustomListCheck));
            return errorList;
        }

        /// <summary>
        /// Validates a <see cref="PJFRMaterial"/> prior to saving for an update - this is called from <see cref="ValidateSave(PJFRMaterialFull)"/>
        /// </summary>
        /// <param name="entity">The <see cref="PJFRMaterial"/> of the entity to validate</param>
        private IEnumerable<string> ValidateUpdate(PJFRMaterial entity)
        {
            var errorList = new List<string>();
            // Stored row used both to accept an unchanged unit of measure and to hold readonly
            // fields fixed.
            var existing = Exists(entity.PrimaryKey);

            if (FieldIsSet(entity, nameof(PJFRMaterial.Quantity_UOM)))
            {
                // On update the unit may also match the value in the database entity, so a stored
                // unit that is no longer in the custom list is still accepted.
                errorList.AddRange(MetadataIsInCustomListOrDatabaseEntityCheck(existing, entity, nameof(PJFRMaterial.Quantity_UOM)));
            }

            // Stamp, row ID and row version must equal the stored values; changes by the client
            // are rejected.
            errorList.AddRange(MetadataReadonlyFieldCheck(existing, entity, nameof(PJFRMaterial.Operator_Stamp)));
            errorList.AddRange(ValidateDateTimeStamp(existing, entity, nameof(PJFRMaterial.DateTimeStamp)));
            errorList.AddRange(MetadataReadonlyFieldCheck(existing, entity, nameof(PJFRMaterial.Row_ID)));
            errorList.AddRange(MetadataReadonlyFieldCheck(existing, entity, nameof(PJFRMaterial.Row_Version)));

            return errorList;
        }
    }
}
