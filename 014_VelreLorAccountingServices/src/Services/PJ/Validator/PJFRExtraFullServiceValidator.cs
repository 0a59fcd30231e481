/*
 * Validates read, list, delete and save requests for field report extras. Read and delete requests
 * resolve the extra by Extra_Index, and list requests check the sort field and the parent field
 * report. Saves combine the base observation checks with Extra_Type, length and numeric checks,
 * plus a subcontractor contact check. When Extra_Index is set, the stored extra is loaded and its
 * read-only columns are compared; new records get no rules of their own. All save errors are
 * collected and thrown together.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using static VelreLor.AccountingCore.Constants.PJConstants.PJFExtraConstants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.AB.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
	///<summary>
	///Validation class for PJFRExtra
	///</summary>
	public class PJFRExtraFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRExtra, PJFRExtraKey, PJFRExtraFull>, IPJFRExtraFullServiceValidator
	{
		private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
		private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;
		
		public PJFRExtraFullServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository, IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository, 
											 IRolesProviderService rolesProviderService, IMasterSQLMetaDataService masterSQLMetaDataService, IPJFRExtraRepository pjFRExtraRepository,
											 Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator, Lazy<IABContactServiceValidator> abContactServiceValidator)
			: base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, masterSQLMetaDataService, 
				pjFRExtraRepository, Services.Common.MetaData.MasterSQLMetaDataService.MetaDataAlias.PJ_Extra)
		{
			// Both Lazy dependencies are required, and a null one fails construction with
			// ArgumentNullException; the wrapped validators are still created only on first use.
			_pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
			_abContactServiceValidator = abContactServiceValidator ?? throw new ArgumentNullException(nameof(abContactServiceValidator));
		}

		public PJFRExtra Exists(PJFRExtraKey key, bool minimumCheck = false)
		{
			// Same base lookup as for events, but keyed on Extra_Index and reporting the
			// extra-specific message.
			return Exists(key, "Extra_Index", () => key.Extra_Index, ValidationMessages.InvalidExtra, minimumCheck);
		}
		
		public void ValidateGet(PJFRExtraKey key)
		{
			Exists(key);
		}

		public void ValidateGetList(PJFObservationListDTO observationListDTO)
		{
			if (observationListDTO == null)
			{
				// A null list request is rejected before SortField or frid are read.
				throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJFObservationListDTO)));
			}

			EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
			_pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
		}
		
		public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
		{
			// Lets the base load each extra by its index and find the field report that owns it.
			ValidateRemoveObservation(index => Exists(new PJFRExtraKey { Extra_Index = index }), extra => extra.Field_Report_Index, observationDeleteDTO);
		}

		public override void ValidateSave(PJFRExtraFull entity)
		{
			var errors = ValidateSaveObservation(entity).ToList();
			var extraEntity = entity?.Extra;

			if (extraEntity == null)
			{
				errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Extra"));
			}
			else
			{
				if (FieldIsSet(extraEntity, "Extra_Type"))
				{
					// Extra_Type is only checked when set, and then it must be one of the values
					// defined by the ExtraType type.
					errors.AddRange(MetadataIsInStaticCustomListCheck(extraEntity, "Extra_Type", typeof(ExtraType)));
				}

				errors.AddRange(MetadataUnformattedFieldLengthCheck(extraEntity, "Identification_Number"));
				errors.AddRange(MetadataUnformattedFieldLengthCheck(extraEntity, "Description"));
				errors.AddRange(MetadataUnformattedFieldLengthCheck(extraEntity, "FR_XWC_UD_Txt"));
				// The numeric user-defined field is format-checked only when it holds a value.
				errors.AddRange(VerifyFieldIsSetThenRunCheck(extraEntity, "FR_XWC_UD_Num", MetadataFormattedDoubleFieldCheck));

				// Without Extra_Index the extra is treated as new, and no comparison with a stored
				// record is made.
				if (FieldIsSet(extraEntity, "Extra_Index"))
				{
					errors.AddRange(ValidateUpdate(extraEntity));
				}
			}

			// The subcontractor must resolve to a company contact.
			errors.AddRange(ValidateContactID(entity?.Subcontractor?.ABContact?.PrimaryKey, "Subcontractor", _abContactServiceValidator.Value.ExistsAndIsCompanyContact));

			// Any collected error, from the base checks through the contact check, stops the save
			// with one exception that lists them all.
			if (errors.Count > 0)
			{
				throw new ServiceValidationException(string.Empty, string.Empty, errors);
			}
		}

		private IEnumerable<string> ValidateUpdate(PJFRExtra entity)
		{
			var errors = new List<string>();
			// The stored extra is the baseline for each read-only comparison below.
			var oldEntity = Exists(entity.PrimaryKey);

			errors.AddRange(MetadataReadonlyFieldCheck(oldEntity, entity, "Field_Report_Index"));
			errors.AddRange(MetadataReadonlyFieldCheck(oldEntity, entity, "Operator_Stamp"));
			// DateTimeStamp uses its own comparison instead of the plain read-only check used for
			// the neighbouring columns.
			errors.AddRange(ValidateDateTimeStamp(oldEntity, entity, "DateTimeStamp"));
			errors.AddRange(MetadataReadonlyFieldCheck(oldEntity, entity, "Row_ID"));
			errors.AddRange(MetadataReadonlyFieldCheck(oldEntity, entity, "Row_Version"));

			return errors;
		}
	}
}
