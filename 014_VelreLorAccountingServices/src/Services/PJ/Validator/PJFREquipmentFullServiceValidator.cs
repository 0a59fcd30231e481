/*
 * Validates field-report equipment observations for get, list, remove and save. Save first runs
 * the shared observation checks from the base class, then metadata-driven length and number checks
 * on each equipment field. It then branches on whether Equipment_Index is set: an unset index is
 * treated as an add, and a set index as an update compared against the stored row. Every message,
 * including renting-party contact problems, is collected into one list and thrown as a single
 * ServiceValidationException. Equipment and contact existence are delegated to the injected
 * validators.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.AB.Validator;
using VelreLor.AccountingServices.Interfaces.Service.EQ.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.Mobile.RolesProviderService;

using static VelreLor.AccountingCore.Constants.PJConstants.PJFEquipmentConstants;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    public class PJFREquipmentFullServiceValidator : PJFRObservationServiceValidatorBase<PJFREquipment, PJFREquipmentKey, PJFREquipmentSave>, IPJFREquipmentFullServiceValidator
    {
        private readonly IPJFRFieldReportFullServiceValidator _fieldReportValidator;
        private readonly IABContactServiceValidator _contactServiceValidator;
        private readonly IEQEquipmentServiceValidator _equipmentServiceValidator;

        public PJFREquipmentFullServiceValidator(IPJFRFieldReportRepository fieldReportRepository, IPJFRFieldReportParentContextRepository fieldReportParentContextRepository, IRolesProviderService rolesProviderService, IMasterSQLMetaDataService metadataService, IPJFREquipmentRepository equipmentRepository, IPJFRFieldReportFullServiceValidator fieldReportValidator, IABContactServiceValidator contactServiceValidator, IEQEquipmentServiceValidator equipmentServiceValidator) : base(fieldReportRepository, fieldReportParentContextRepository, rolesProviderService, metadataService, equipmentRepository, MasterSQLMetaDataService.MetaDataAlias.PJ_Equipment)
        {
            // Each injected validator is required; a null argument throws ArgumentNullException at
            // construction.
            _fieldReportValidator = fieldReportValidator ?? throw new ArgumentNullException(nameof(fieldReportValidator));
            _contactServiceValidator = contactServiceValidator ?? throw new ArgumentNullException(nameof(contactServiceValidator));
            _equipmentServiceValidator = equipmentServiceValidator ?? throw new ArgumentNullException(nameof(equipmentServiceValidator));
        }

        public PJFREquipment Exists(PJFREquipmentKey key, bool minimumCheck = false)
        {
            // The base Exists is given the key property name, a getter for its value and the
            // invalid-equipment message. ValidateUpdate reads fields from its result, so it
            // returns the stored entity.
            return Exists(key, nameof(PJFREquipmentKey.Equipment_Index), () => key.Equipment_Index, ValidationMessages.InvalidEquipment, minimumCheck);
        }

        public void ValidateGet(PJFREquipmentKey key)
        {
            // The returned entity is discarded; any failure for a missing record has to come from
            // Exists itself.
            Exists(key);
        }

        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            if (observationListDTO == null)
            {
                // A null DTO is rejected before the sort field or the field report is examined.
                throw new ValidationException(string.Empty, string.Empty, String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFObservationListDTO)));
            }
            // The requested sort field is checked against the entity's property names without
            // regard to case. The field report named by frid must then exist.
            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
            _fieldReportValidator.FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
        }

        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // Supplies the base removal logic with a lookup by index and a selector for the owning
            // field report.
            ValidateRemoveObservation(index => Exists(new PJFREquipmentKey { Equipment_Index = index }), equipment => equipment.Field_Report_Index, observationDeleteDTO);
        }

        public override void ValidateSave(PJFREquipmentSave fullEntity)
        {
            // ValidateSaveObservation throws on a null fullEntity or a null parent context, so
            // later code sees a non-null fullEntity. It returns a List, so ToList copies the
            // shared errors into a list this method can extend.
            var errors = ValidateSaveObservation(fullEntity).ToList();
            var entity = fullEntity?.Equipment;

            if (entity == null)
            {
                errors.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(fullEntity.Equipment)));
            }
            else
            {
                // Numeric fields are checked only when set, so omitted values produce no error.
                errors.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFREquipment.Description)));
                errors.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(PJFREquipment.Active_Hours), MetadataFormattedDoubleFieldCheck));
                errors.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(PJFREquipment.Idle_Hours), MetadataFormattedDoubleFieldCheck));
                errors.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(PJFREquipment.Reading), MetadataFormattedDoubleFieldCheck));
                errors.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFREquipment.Reading_Unit_Of_Measure)));
                // This match is exact and case-sensitive: "owned" or "Rented " fails. On an add,
                // the static-list check in ValidateAdd may report the same value a second time.
                if (FieldIsSet(entity, nameof(PJFREquipment.Ownership_or_Rental)) && !entity.Ownership_or_Rental.Equals("Owned") && !entity.Ownership_or_Rental.Equals("Rented"))
                {
                    errors.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NotInCustomList, nameof(PJFREquipment.Ownership_or_Rental).Replace("_", " "), entity.Ownership_or_Rental));
                }
                errors.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFREquipment.FR_EQP_UD_Txt)));
                errors.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(PJFREquipment.FR_EQP_UD_Num), MetadataFormattedDoubleFieldCheck));
                // A set Equipment_Index selects the update path; otherwise the entity is validated
                // as new.
                errors.AddRange(FieldIsSet(entity, nameof(PJFREquipment.Equipment_Index)) ? ValidateUpdate(entity) : ValidateAdd(entity));
            }
            // The renting party is checked even when Equipment is null, so its errors join the
            // null-entity message.
            errors.AddRange(ValidateContactID(fullEntity?.RentingParty, nameof(PJFREquipmentSave.RentingParty), _contactServiceValidator.ExistsAndIsCompanyContact));

            if (errors.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errors, ExceptionTypeEnum.ValidationException);
            }
        }

        private IEnumerable<string> ValidateAdd(PJFREquipment entity)
        {
            var errors = new List<string>();

            if (FieldIsSet(entity, nameof(PJFREquipment.Equipment)))
            {
                // The length check runs first, and the equipment validator is called only when it
                // passes. This keeps an overlong code from reaching the existence lookup.
                var missingRequiredFields = MetadataUnformattedFieldLengthCheck(entity, nameof(PJFREquipment.Equipment));
                if (missingRequiredFields.Any())
                {
                    errors.AddRange(missingRequiredFields);
                }
                else
                {
                    errors.AddRange(_equipmentServiceValidator.Exists(entity.Equipment));
                }

            }

            // Reading_Unit_Of_Measure and Ownership_or_Rental are list-checked only when supplied.
            if (FieldIsSet(entity, nameof(PJFREquipment.Reading_Unit_Of_Measure)))
            {
                errors.AddRange(MetadataIsInCustomListCheck(entity, nameof(PJFREquipment.Reading_Unit_Of_Measure)));
            }

            if (FieldIsSet(entity, nameof(PJFREquipment.Ownership_or_Rental)))
            {
                errors.AddRange(MetadataIsInStaticCustomListCheck(entity, nameof(PJFREquipment.Ownership_or_Rental), typeof(OwnershipType)));
            }

            return errors;
        }

        private IEnumerable<string> ValidateUpdate(PJFREquipment entity)
        {
            var errors = new List<string>();

            // The stored row is loaded once and used as the baseline for every read-only and
            // comparison check below.
            var dbentity = Exists(entity.PrimaryKey);

            errors.AddRange(MetadataReadonlyFieldCheck(dbentity, entity, nameof(PJFREquipment.Field_Report_Index)));

            // Equipment existence is rechecked only when the code differs from the stored one. An
            // unchanged code passes even if the equipment validator would now reject it.
            if (FieldIsSet(entity, nameof(PJFREquipment.Equipment)) && !entity.Equipment.Equals(dbentity.Equipment))
            {
                var missingRequiredFields = MetadataUnformattedFieldLengthCheck(entity, nameof(PJFREquipment.Equipment));
                if (missingRequiredFields.Any())
                {
                    errors.AddRange(missingRequiredFields);
                }
                else
                {
                    errors.AddRange(_equipmentServiceValidator.Exists(entity.Equipment));
                }

            }

            if (FieldIsSet(entity, nameof(PJFREquipment.Reading_Unit_Of_Measure)))
            {
                // This unit-of-measure check receives both the stored and the incoming entity,
                // unlike the add path, which checks the list alone.
                errors.AddRange(MetadataIsInCustomListOrDatabaseEntityCheck(dbentity, entity, nameof(PJFREquipment.Reading_Unit_Of_Measure)));
            }

            errors.AddRange(MetadataReadonlyFieldCheck(dbentity, entity, nameof(PJFREquipment.Operator_Stamp)));
            // nameof yields only the member name, such as "DateTimeStamp". The checks therefore
            // look up properties with these names on the equipment entity.
            errors.AddRange(ValidateDateTimeStamp(dbentity, entity, nameof(PJFRLaborRoll.DateTimeStamp)));
            errors.AddRange(MetadataReadonlyFieldCheck(dbentity, entity, nameof(PJFRLaborRoll.Row_ID)));
            errors.AddRange(MetadataReadonlyFieldCheck(dbentity, entity, nameof(PJFRLaborRoll.Row_Version)));

            return errors;
        }
    }
}
