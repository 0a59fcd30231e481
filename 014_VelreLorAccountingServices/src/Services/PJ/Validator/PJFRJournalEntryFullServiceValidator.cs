using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.Mobile.RolesProviderService;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Common;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Class for PJFRJournalEntryFullServiceValidator
    /// </summary>
    public class PJFRJournalEntryFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRJournalEntry, PJFRJournalEntryKey, PJFRJournalEntryFull>, IPJFRJournalEntryFullServiceValidator
    {
        // Fields
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;

        // Constants
        private static readonly IReadOnlyCollection<string> IGNORE_WHEN_UNCHANGED = new string[] { nameof(PJFRJournalEntry.Journal_Cat) };

        /// <summary>
        /// Creates an instance of PJFRJournalEntryServiceValidator
        /// </summary>
        /// <param name="pjFRFieldReportRepository">The repository object for <see cref="PJFRFieldReport"/> objects in Pilot</param>
        /// <param name="pjFRFieldReportParentContextRepository">The repository object for <see cref="PJFRFieldReportParentContext"/> objects in Pilot</param>
        /// <param name="rolesProviderService">The role provider service object for getting information about Pilot's roles</param>
        /// <param name="masterSQLMetaDataService">The metadata service object for getting metadata information about Pilot's columns on tables and views</param>
        /// <param name="pjFRJournalEntryRepository">The repository object for <see cref="PJFRJournalEntry"/> objects in Pilot</param>
        /// <param name="pjFRFieldReportFullServiceValidator">>The validator object for <see cref="PJFRFieldReportFullServiceValidator"/> objects</param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="pjFRFieldReportFullServiceValidator"/> is <c>null</c>.</exception> 
        public PJFRJournalEntryFullServiceValidator(
            IPJFRFieldReportRepository pjFRFieldReportRepository,
            IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
            IRolesProviderService rolesProviderService,
            IMasterSQLMetaDataService masterSQLMetaDataService,
            IPJFRJournalEntryRepository pjFRJournalEntryRepository,
            Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator)
            : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, masterSQLMetaDataService, pjFRJournalEntryRepository, MasterSQLMetaDataService.MetaDataAlias.PJ_JournalEntry)
        {
            // The field report validator is Lazy, so it is resolved only when ValidateGetList
            // first needs it, not at construction.
            _pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
        }

        /// <summary>
        /// Gets properties in entity that should not be updated when not changed.
        /// </summary>
        /// <returns>List of properties to ignore</returns>
        public override IReadOnlyCollection<string> PropertiesToNotValidateWhenUnchanged()
        {
            // Journal_Cat is skipped during validation when its value is unchanged, so an existing
            // value that no longer passes the custom-list check does not block other edits.
            return IGNORE_WHEN_UNCHANGED;
        }

        /// <summary>
        /// Checks that the specified <see cref="PJFRJournalEntry"/> exists in the database
        /// and returns it.
        /// </summary>
        /// <param name="key">The primary key of the journal entry to get.</param>
        /// <param name="minimumCheck">True to check that the entity exists. False to check that it exists and get it as well.</param>
        /// <returns>the found <see cref="PJFRJournalEntry"/> from the database</returns>
        public PJFRJournalEntry Exists(PJFRJournalEntryKey key, bool minimumCheck = false)
        {
            // The lambda reads the index lazily, so the base can check key for null before the
            // index is ever read.
            return Exists(
                key,
                nameof(PJFRJournalEntry.Journal_Entry_Index),
                () => { return key.Journal_Entry_Index; },
                ValidationMessages.InvalidJournalEntry,
                minimumCheck);
        }

        /// <summary>
        /// Checks that the specified <see cref="PJFRJournalEntry"/> exists in the database
        /// </summary>
        /// <param name="key">The PK of the <see cref="PJFRJournalEntry"/></param>
        /// <exception cref="ServiceValidationException">Thrown when observation (journal entry)( <paramref name="key"/>is <c>null</c></exception>
        /// <exception cref="ServiceValidationException">Thrown when observation (journal entry) <paramref name="key"/> does not exist</exception>
        public void ValidateGet(PJFRJournalEntryKey key)
        {
            Exists(key);
        }

        /// <summary>
        /// Checks whether the specified <see cref="PJFObservationListDTO"/> is valid for getting a list of observation (journal entries)
        /// </summary>
        /// <param name="observationListDTO">The <see cref="PJFObservationListDTO"/> that specifies the parameters for getting a list of observations (journal entries)</param>
        /// <exception cref="ServiceValidationException">Thrown when the specified <paramref name="observationListDTO"/> is <c>null</c></exception>
        /// <exception cref="ServiceValidationException">Thrown when the specified sort field <paramref name="observationListDTO"/> does not exist on <see cref="PJFRJournalEntry"/></exception>
        ///  <exception cref="ServiceValidationException">Thrown when the specified <paramref name="observationListDTO.frid"/> does not exist</exception>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            if (observationListDTO == null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty, new List<string> { string.Format(
                  System.Globalization.CultureInfo.CurrentCulture,
                  ValidationMessages.NullInvalid,
                  nameof(PJFObservationListDTO)) },
                  (int)ValidationException.Severity.Error);
            }

            // The sort field must match a PJFRJournalEntry property, ignoring case.
            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);

            // The parent field report must exist before its journal entries are listed.
            _pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey() { Field_Report_Index = observationListDTO.frid });
        }

        /// <summary>
        /// Checks whether the specified <see cref="PJFObservationDeleteDTO"/> is valid for removing an observation (journal entry)
        /// </summary>
        /// <param name="observationDeleteDTO">The <see cref="PJFObservationDeleteDTO"/> that specifies the observation (journal entry) to delete</param>
        /// <exception cref="ServiceValidationException">Thrown when the specified <paramref name="observationDeleteDTO"/> is <c>null</c></exception>
        /// <exception cref="ServiceValidationException">Thrown when the specified observation (journal entry) <paramref name="observationDeleteDTO.PJFRObservationKey.Journal_Entry_Index"/> does not exist</exception>
        /// <exception cref="ServiceValidationException">Thrown when the specified field report (parent record) <paramref name="observationDeleteDTO.PJFRObservationKey.Journal_Entry_Index"/> of the specified <paramref name="observationDeleteDTO"/> does not exist</exception>
        /// <exception cref="ServiceValidationException">Thrown when the <see cref="PJFRFieldReport.DateTimeStamp"/> entity of the field report record <paramref name="observationDeleteDTO.FieldReportDateTimeStamp"/> is not the same as the one expected by the <paramref name="observationDeleteDTO"/>DTO.</exception>
        /// <exception cref="ServiceValidationException">Thrown when the field report record (parent record) <paramref name="observationDeleteDTO.Third_Row"/> of the specified <paramref name="observationDeleteDTO"/> is finalized and such observation cannot be deleted</exception>
        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // The first delegate loads the journal entry by index and the second takes its parent
            // report index, so the shared base logic can check the parent report.
            ValidateRemoveObservation(
                index => Exists(new PJFRJournalEntryKey() { Journal_Entry_Index = index }),
                journalEntry => journalEntry.Field_Report_Index,
                observationDeleteDTO);
        }

        /// <summary>
        /// Checks whether the specified <see cref="PJFRJournalEntryFull"/> is valid for saving an observation (journal entry), creating a new one if the observation (journal entry) pk is not set, or editing it if the observation (journal entry) pk is set
        /// </summary>
        /// <param name="fullEntity">The <see cref="PJFRJournalEntryFull"/> that specifies the observation (journal entry) to save</param>
        /// <exception cref="ServiceValidationException">Thrown when the specified observation (journal entry) is <c>null</c></exception>
        /// <exception cref="ServiceValidationException">Thrown when the specified observation (journal entry) has an invalid field <c>paramref entity</c></exception>
        public override void ValidateSave(PJFRJournalEntryFull fullEntity)
        {
            // Errors from the shared observation checks come first; journal-specific errors are
            // appended to the same list.
            List<string> validationErrors = ValidateSaveObservation(fullEntity).ToList();
            PJFRJournalEntry journalEntry = fullEntity?.JournalEntry;

            if (journalEntry is null)
            {
                validationErrors.Add(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid,
                        nameof(PJFRJournalEntry)));
            }
            else
            {
                // Each optional field is checked only when it is set, so a partial save with
                // missing fields is not rejected for length.
                validationErrors.AddRange(VerifyFieldIsSetThenRunCheck(journalEntry, nameof(journalEntry.Journal_Entry_Description), MetadataUnformattedFieldLengthCheck));
                validationErrors.AddRange(VerifyFieldIsSetThenRunChecks(journalEntry, nameof(journalEntry.Journal_Cat),
                    new List<Func<PJFRJournalEntry, PropertyInfo, IEnumerable<string>>> {
                    MetadataUnformattedFieldLengthCheck,
                    MetadataIsInCustomListCheck
                    }));
                validationErrors.AddRange(VerifyFieldIsSetThenRunCheck(journalEntry, nameof(journalEntry.Time), MetadataUnformattedFieldLengthCheck));
                validationErrors.AddRange(VerifyFieldIsSetThenRunCheck(journalEntry, nameof(journalEntry.FR_JRN_UD_Txt), MetadataUnformattedFieldLengthCheck));
                validationErrors.AddRange(VerifyFieldIsSetThenRunCheck(journalEntry, nameof(journalEntry.FR_JRN_UD_Num), MetadataFormattedDoubleFieldCheck));

                // A set Journal_Entry_Index means this save is an edit; without one it is treated
                // as an add, and no database comparison is made.
                if (FieldIsSet(journalEntry, nameof(journalEntry.Journal_Entry_Index)))
                {
                    // dbEntity is not used afterwards; only the errors returned by ValidateUpdate
                    // matter here.
                    validationErrors.AddRange(ValidateUpdate(journalEntry, out PJFRJournalEntry dbEntity));
                }
            }

            if (validationErrors.Any())
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    validationErrors.ToList(),
                    (int)ValidationException.Severity.Error);
            }
        }

        /// <summary>
        /// Checks that the entity exists and that its read-only fields and DateTimeStamp
        /// match the ones currently within <paramref name="dbEntity"/>
        /// </summary>
        /// <param name="entity">entity containing a PJFRJournalEntry that is to be checked for validity when updating it in the database</param>
        /// <param name="dbEntity">entity containing the values of the entity being updated that is already in the database</param>
        /// <returns>Validation errors</returns>
        private IEnumerable<string> ValidateUpdate(PJFRJournalEntry entity, out PJFRJournalEntry dbEntity)
        {
            List<string> validationErrors = new List<string>();
            // Exists throws when the entry is missing, so the comparisons below always have a
            // stored record.
            dbEntity = Exists(entity.PrimaryKey);

            validationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(entity.Field_Report_Index)));
            validationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(entity.Operator_Stamp)));
            // DateTimeStamp gets its own check so that a stale copy is reported as a concurrency
            // conflict rather than as an edit to a read-only field.
            validationErrors.AddRange(ValidateDateTimeStamp(dbEntity, entity, nameof(entity.DateTimeStamp)));
            validationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(entity.Row_ID)));
            validationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(entity.Row_Version)));

            return validationErrors;
        }
    }
}
