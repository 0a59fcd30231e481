using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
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

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
	/// <summary>
	/// PJFRSubcontractorFullServiceValidator is a validator class that will validate PJFRSubcontractor service calls.
	/// </summary>
	public class PJFRSubcontractorFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRSubcontractor, PJFRSubcontractorKey, PJFRSubcontractorSave>, IPJFRSubcontractorFullServiceValidator
	{
		/// <summary>
		/// This list validator checks only the hours-worked list as a whole, not the fields of each
		/// item.
		/// </summary>
		private readonly IPJFRSubcontractorHrsWorkedListValidator _pjfrSubcontractorHrsWorkedListValidator;
		/// <summary>
		/// The field report and contact validators are Lazy and are resolved only in the methods
		/// that use them.
		/// </summary>
		private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
		private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;

		/// <summary>
		/// Initializes a new instance of the <see cref="PJFRSubcontractorFullServiceValidator"/> class.
		/// </summary>
		/// <param name="pjFRFieldReportRepository">The PJFRFieldReportRepository.</param>
		/// <param name="pjFRFieldReportParentContextRepository">The PJFRFieldReportParentContextRepository.</param>
		/// <param name="rolesProviderService">The roles provider service.</param>
		/// <param name="masterSQLMetaDataService">The MasterSQLMetaDataService.</param>
		/// <param name="pjFRSubcontractorRepository">The pjFRSubcontractorRepository.</param>
		/// <param name="pjFRFieldReportFullServiceValidator">The pjFRFieldReportFullServiceValidator.</param>
		/// <param name="abContactServiceValidator">The AB contact validator.</param>
		/// <param name="subcontractorHoursWorkedListValidator">The subcontractor hours worked list validator.</param>
		/// <exception cref="ArgumentNullException">pjFRFieldReportRepository</exception>
		/// <exception cref="ArgumentNullException">pjFRFieldReportParentContextRepository</exception>
		/// <exception cref="ArgumentNullException">rolesProviderService</exception>
		/// <exception cref="ArgumentNullException">masterSQLMetaDataService</exception>
		/// <exception cref="ArgumentNullException">pjFRSubcontractorRepository</exception>
		/// <exception cref="ArgumentNullException">pjFRFieldReportFullServiceValidator</exception>
		/// <exception cref="ArgumentNullException">abContactServiceValidator</exception>
		/// <exception cref="ArgumentNullException">subcontractorHoursWorkedListValidator</exception>
		public PJFRSubcontractorFullServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository,
													 IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
													 IRolesProviderService rolesProviderService,
													 IMasterSQLMetaDataService masterSQLMetaDataService,
													 IPJFRSubcontractorRepository pjFRSubcontractorRepository,
													 Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator,
													 Lazy<IABContactServiceValidator> abContactServiceValidator,
													 IPJFRSubcontractorHrsWorkedListValidator subcontractorHoursWorkedListValidator)
			: base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, masterSQLMetaDataService, pjFRSubcontractorRepository, MasterSQLMetaDataService.MetaDataAlias.Subcontractor)
		{
			_pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
			_abContactServiceValidator = abContactServiceValidator ?? throw new ArgumentNullException(nameof(abContactServiceValidator));
			_pjfrSubcontractorHrsWorkedListValidator = subcontractorHoursWorkedListValidator ?? throw new ArgumentNullException(nameof(subcontractorHoursWorkedListValidator));
		}

		/// <summary>
		/// Validates existence for a subcontractor using the subcontractor key
		/// </summary>
		/// <param name="key">The subcontractor key.</param>
		/// <param name="minimumCheck">is it a minimum check</param>
		/// <returns>the subcontractor if it exists</returns>
		/// <exception cref="ServiceValidationException">for if the subcontractor key is invalid or the record does not exist</exception>
		public PJFRSubcontractor Exists(PJFRSubcontractorKey key, bool minimumCheck = false)
		{
			// The shared base check gets the index through a delegate and reports
			// InvalidSubcontractor when that index is not valid.
			return Exists(key, nameof(PJFRSubcontractor.Subcontractor_Index), () => key.Subcontractor_Index, ValidationMessages.InvalidSubcontractor, minimumCheck);
		}

		/// <summary>
		/// Validates the Subcontractor for the Get method using the subcontractor key
		/// </summary>
		/// <param name="key">the key used to get the subcontractor</param>
		/// <exception cref="ValidationException">An error occurred</exception>
		/// <exception cref="ServiceValidationException">if the subcontractor key is invalid or the record does not exist</exception>
		public void ValidateGet(PJFRSubcontractorKey key)
		{
			// Get needs no checks beyond existence, and the record returned by Exists is not used
			// here.
			Exists(key);
		}

		/// <summary>
		/// Validates the Subcontractor for the Get method using the observation list dto
		/// </summary>
		/// <param name="observationListDTO">the observation list needed to retrieve a list of subcontractors</param>
		/// <exception cref="ValidationException">for if the observation dto field is invaild</exception>
		/// <exception cref="ServiceValidationException">if the fieldRId is invalid, fieldReport does not exist or sort field has been renamed</exception>
		public void ValidateGetList(PJFObservationListDTO observationListDTO)
		{
			// Check DTO is not null
			if (observationListDTO == null)
			{
				// Sort field and field report checks below need the DTO, so a null DTO stops here
				// with a ValidationException.
				throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFObservationListDTO)));
			}

			// Check that the Sort Field has a valid name 
			EntityHasPropertyCaseInsensitive(observationListDTO.SortField);

			// check to validate that the field report exists
			_pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
		}

		/// <summary>
		/// Validates the information for the Remove method using the subcontractor Index passed to it.
		/// </summary>
		/// <param name="observationDeleteDTO">the selectedIndex/Field Report Id that are the lists being used in this call</param>
		/// <exception cref="ValidationException">for if the observation dto field is invalid</exception>
		/// <exception cref="ServiceValidationException">if the field report id or selected index lists are empty or the field report doesnt exist</exception>
		public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
		{
			// Each selected index must exist, and its Field_Report_Index is passed to the base
			// check, which compares it with the field report in the DTO.
			ValidateRemoveObservation(
				index => Exists(new PJFRSubcontractorKey { Subcontractor_Index = index }),
				subcontractor => subcontractor.Field_Report_Index,
				observationDeleteDTO);
		}

		/// <summary>
		/// Validates the information for the Save method using the PJFRSubcontractorSave object and custom observation check.
		/// </summary>
		/// <param name="entity">the PJFRSubcontractorSave object to be used in this call</param>
		/// <exception cref="ServiceValidationException">error are present</exception>
		public override void ValidateSave(PJFRSubcontractorSave entity)
		{
			// The shared observation checks run first and may see a null entity, which is why the
			// lines below use ?. on it.
			var errors = ValidateSaveObservation(entity).ToList();

			var subcontractor = entity?.Subcontractor;

			// A null Subcontractor skips every field check and the hours-worked list, but the
			// contact is still validated below.
			if (subcontractor == null)
			{
				errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRSubcontractorSave.Subcontractor)));
			}
			else
			{
				errors.AddRange(MetadataUnformattedFieldLengthCheck(subcontractor, nameof(subcontractor.Trade)));
				errors.AddRange(MetadataUnformattedFieldLengthCheck(subcontractor, nameof(subcontractor.FR_SUB_UD_Txt)));

				errors.AddRange(VerifyFieldIsSetThenRunCheck(subcontractor, nameof(subcontractor.FR_SUB_UD_Num), MetadataFormattedDoubleFieldCheck));

				// Only repeated classifications are caught here; the fields of each hours-worked
				// item are not validated by this call.
				errors.AddRange(_pjfrSubcontractorHrsWorkedListValidator.ValidateList(entity?.HoursWorked));

				// A set Subcontractor_Index means an update of a stored record; otherwise the
				// subcontractor is validated as new.
				errors.AddRange(FieldIsSet(subcontractor, nameof(subcontractor.Subcontractor_Index)) ? ValidateUpdate(subcontractor) : ValidateAdd(subcontractor));
			}

			// The contact is checked even when Subcontractor is null and must be an existing
			// company contact.
			errors.AddRange(ValidateContactID(entity?.SubcontractorContact, nameof(PJFRSubcontractorSave.Subcontractor), _abContactServiceValidator.Value.ExistsAndIsCompanyContact));

			if (errors.Any())
			{
				throw new ServiceValidationException(string.Empty, string.Empty, errors, 7);
			}
		}

		private IEnumerable<string> ValidateAdd(PJFRSubcontractor entity)
		{
			var errors = new List<string>();

			// On add, Trade must come from the custom list when it is set; an empty Trade is
			// allowed.
			errors.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(entity.Trade), MetadataIsInCustomListCheck));

			return errors;
		}

		private IEnumerable<string> ValidateUpdate(PJFRSubcontractor entity)
		{
			var errors = new List<string>();
			// Exists throws for a missing record, which ends ValidateSave without the aggregated
			// code 7 error.
			var subcontractorFromDatabase = Exists(entity.PrimaryKey);

			// A subcontractor may not be moved to another field report, so Field_Report_Index must
			// match the stored value.
			errors.AddRange(MetadataReadonlyFieldCheck(subcontractorFromDatabase, entity, nameof(entity.Field_Report_Index)));

			if (FieldIsSet(entity, nameof(entity.Trade)))
			{
				// On update, the stored Trade stays valid even if it has left the custom list.
				errors.AddRange(MetadataIsInCustomListOrDatabaseEntityCheck(subcontractorFromDatabase, entity, nameof(entity.Trade)));
			}

			// The stamp, row id and row version are read-only, so any change from the stored
			// values is reported.
			errors.AddRange(MetadataReadonlyFieldCheck(subcontractorFromDatabase, entity, nameof(entity.Operator_Stamp)));
			// The timestamp is checked against the stored record separately from the read-only
			// field checks.
			errors.AddRange(ValidateDateTimeStamp(subcontractorFromDatabase, entity, nameof(entity.DateTimeStamp)));
			errors.AddRange(MetadataReadonlyFieldCheck(subcontractorFromDatabase, entity, nameof(entity.Row_ID)));
			errors.AddRange(MetadataReadonlyFieldCheck(subcontractorFromDatabase, entity, nameof(entity.Row_Version)));

			return errors;
		}
	}
}
