/*
 * Validates read, list, delete and save requests for field report events before the service acts
 * on them. Read and delete requests check that the event, or its parent field report, exists.
 * Saves run the shared observation checks from the base class, then field-level metadata checks,
 * then add or update rules depending on whether Event_Index is set, and finally contact checks.
 * Save errors go into one list and are raised together as a single ServiceValidationException. The
 * related validators are held as Lazy, so each is only created when its Value is first read.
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
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
	///<summary>
	///Validation class for PJEvent
	///</summary>
	public class PJFREventFullServiceValidator : PJFRObservationServiceValidatorBase<PJFREvent, PJFREventKey, PJFREventFull>, IPJFREventFullServiceValidator
	{
		private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
		private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;
		private readonly Lazy<IEQEquipmentServiceValidator> _equipmentServiceValidator;

		/// <summary>
		/// Passes the PJ_Event metadata alias to the base, so the inherited metadata checks look up
		/// event columns.
		/// </summary>
		public PJFREventFullServiceValidator(IPJFRFieldReportRepository fieldReportRepository, IPJFRFieldReportParentContextRepository fieldReportParentContextRepository, IRolesProviderService rolesProviderService, IMasterSQLMetaDataService metadataService,
			IPJFREventRepository eventRepository, Lazy<IPJFRFieldReportFullServiceValidator> fieldReportValidator, Lazy<IABContactServiceValidator> contactServiceValidator, Lazy<IEQEquipmentServiceValidator> equipmentServiceValidator)
			: base(fieldReportRepository, fieldReportParentContextRepository, rolesProviderService, metadataService, eventRepository, Services.Common.MetaData.MasterSQLMetaDataService.MetaDataAlias.PJ_Event)
		{
			_pjFRFieldReportFullServiceValidator = fieldReportValidator;
			_abContactServiceValidator = contactServiceValidator;
			_equipmentServiceValidator = equipmentServiceValidator;
		}

		public PJFREvent Exists(PJFREventKey key, bool minimumCheck = false)
		{
			// Delegates to the base lookup, naming the key column and the message used when no
			// event matches; minimumCheck is forwarded unchanged.
			return Exists(key, "Event_Index", () => key.Event_Index, ValidationMessages.InvalidEvent, minimumCheck);
		}

		public void ValidateGet(PJFREventKey key)
		{
			// The returned entity is discarded, so the call is made only for its existence check.
			Exists(key);
		}

		public void ValidateGetList(PJFObservationListDTO observationListDTO)
		{
			// A null DTO is rejected at once, because the later steps read its fields.
			if (observationListDTO == null)
			{
				throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "PJFObservationListDTO"));
			}

			// SortField must match an event property ignoring case, and frid must identify an
			// existing field report.
			EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
			_pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey{Field_Report_Index = observationListDTO.frid});
		}

		public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
		{
			// Gives the base a way to load each event from its index and to read the field report
			// it belongs to.
			ValidateRemoveObservation(index => Exists(new PJFREventKey{Event_Index = index}), e => e.Field_Report_Index, observationDeleteDTO);
		}

		public override void ValidateSave(PJFREventFull fullEntity)
		{
			// Starts from the shared observation errors, so every problem found below joins one
			// list instead of stopping the save at the first.
			var errors = ValidateSaveObservation(fullEntity).ToList();
			var entity = fullEntity?.Event;

			if (entity == null)
			{
				errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Event"));
			}
			else
			{
				errors.AddRange(MetadataUnformattedFieldLengthCheck(entity, "FR_Event_Type"));
				errors.AddRange(MetadataUnformattedFieldLengthCheck(entity, "From_Time"));
				errors.AddRange(MetadataUnformattedFieldLengthCheck(entity, "To_Time"));
				errors.AddRange(MetadataUnformattedFieldLengthCheck(entity, "Equipment_Description"));
				errors.AddRange(MetadataUnformattedFieldLengthCheck(entity, "FR_EVT_UD_Txt"));
				// The numeric user-defined field is only format-checked when a value is present,
				// so an empty value passes.
				errors.AddRange(VerifyFieldIsSetThenRunCheck(entity, "FR_EVT_UD_Num", MetadataFormattedDoubleFieldCheck));

				// A set Event_Index marks an existing event and gets update rules; otherwise add
				// rules apply.
				errors.AddRange(FieldIsSet(entity, "Event_Index") 
					? ValidateUpdate(entity)
					: ValidateAdd(entity));
			}

			errors.AddRange(ValidateContactID(fullEntity?.PartyInvolved?.ABContact?.PrimaryKey, "PartyInvolved", _abContactServiceValidator.Value.Exists));
			// Employee must be a person contact, while PartyInvolved only has to exist.
			errors.AddRange(ValidateContactID(fullEntity?.Employee?.ABContact?.PrimaryKey, "Employee", _abContactServiceValidator.Value.ExistsAndIsPersonContact));

			if (errors.Any())
			{
				// For example, a too-long From_Time and an unknown Employee contact give one
				// exception that carries both messages.
				throw new ServiceValidationException(string.Empty, string.Empty, errors);
			}
		}

		private IEnumerable<string> ValidateAdd(PJFREvent entity)
		{
			var errors = new List<string>();
			errors.AddRange(VerifyFieldIsSetThenRunCheck(entity, "FR_Event_Type", MetadataIsInCustomListCheck));

			if (FieldIsSet(entity, "Equipment"))
			{
				// Length is checked first, and the equipment lookup runs only when the value fits,
				// so an over-long code yields its length error without a lookup.
				var equipmentLengthErrors = MetadataUnformattedFieldLengthCheck(entity, "Equipment").ToList();

				if (equipmentLengthErrors.Any())
				{
					errors.AddRange(equipmentLengthErrors);
				}
				else
				{
					errors.AddRange(_equipmentServiceValidator.Value.Exists(entity.Equipment));
				}
			}

			return errors;
		}

		private IEnumerable<string> ValidateUpdate(PJFREvent entity)
		{
			var errors = new List<string>();
			// Loads the stored event so that read-only fields and changed values can be compared
			// against it.
			var oldEntity = Exists(entity.PrimaryKey);

			errors.AddRange(MetadataReadonlyFieldCheck(oldEntity, entity, "Field_Report_Index"));

			if (FieldIsSet(entity, "FR_Event_Type"))
			{
				errors.AddRange(MetadataIsInCustomListOrDatabaseEntityCheck(oldEntity, entity, "FR_Event_Type"));
			}

			// Equipment is only verified when it differs from the stored value, so an unchanged
			// code is accepted without a fresh lookup.
			if (FieldIsSet(entity, "Equipment")
				&& !entity.Equipment.Equals(oldEntity.Equipment))
			{
				var equipmentLengthErrors = MetadataUnformattedFieldLengthCheck(entity, "Equipment").ToList();

				if (equipmentLengthErrors.Any())
				{
					errors.AddRange(equipmentLengthErrors);
				}
				else
				{
					errors.AddRange(_equipmentServiceValidator.Value.Exists(entity.Equipment));
				}	
			}

			errors.AddRange(MetadataReadonlyFieldCheck(oldEntity, entity, "Operator_Stamp"));
			errors.AddRange(MetadataReadonlyFieldCheck(oldEntity, entity, "Row_ID"));
			errors.AddRange(MetadataReadonlyFieldCheck(oldEntity, entity, "Row_Version"));

			return errors;
		}
	}
}
