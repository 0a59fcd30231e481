/*
 * Checks request-for-information (RFI) records before they are saved, read or deleted, and reports
 * problems by throwing exceptions. ValidateSave collects field, reference, contact, length and
 * custom-field messages into one list, then sends the RFI to the add or update path depending on
 * whether its index is zero. Exists, ValidateGet and ValidateDelete check a key against the
 * database. The update and delete paths compare the stored DateTimeStamp with the caller's to
 * catch concurrent edits. Field lengths, required custom fields and list values come from the
 * metadata service, and most message text passes through the custom description service.
 */
namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Extensions;
    using VelreLor.AccountingCore;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
    using VelreLor.AccountingCore.Metadata;
    using VelreLor.AccountingServices.Interfaces.Service.AB.Validator;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
    using VelreLor.AccountingServices.Interfaces.Services.Common;
    using VelreLor.AccountingServices.Properties;
    using VelreLor.AccountingServices.Services.Common.MetaData;
    using Microsoft.Practices.ObjectBuilder2;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingCore.Extensions;

    /// <summary>
    /// Validates PJRFI objects to ensure their validity.
    /// </summary>
    public class PJRFIFullServiceValidator : PJValidatorBase<PJRFI, PJRFIKey>, IPJRFIFullServiceValidator
    {
        /// <summary>
        /// Service that handles custom descriptions
        /// </summary>
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;

        /// <summary>
        /// Gets the metadata service.
        /// </summary>
        /// <value>The metadata service.</value>
        private readonly IMasterSQLMetaDataService _metaDataService;

        /// <summary>
        /// Gets the change Request repository
        /// </summary>
        /// <value>The ChangeRequest repository.</value>
        private readonly IPJChangeRequestRepository _changeRequestRepository;

        /// <summary>
        /// The ABContact Service Validator
        /// </summary>
        private readonly IABContactServiceValidator _aBContactServiceValidator;

        /// <summary>
        /// The PJ job repository.
        /// </summary>
        private readonly IPJJobRepository _pJJobRepository;

        /// <summary>
        /// Constructs the PJRFI Full Service Validator
        /// </summary>
        /// <param name="sQLCustomDescriptionService">The custom descriptions service</param>
        /// <param name="pJChangeRequestRepository">The changeRequestRepository</param>
        /// <param name="masterSQLMetaDataService">The metadata service.</param>
        /// <param name="pJRFIRepository">The RFI repository.</param>
        /// <param name="aBContactServiceValidator">The A/B contact service validator.</param> 
        /// <param name="pJJobRepository">The project's repository.</param>
        /// <exception cref="ArgumentNullException"><paramref name="sQLCustomDescriptionService" /> is <see langword="null" />. - or - <paramref name="pJChangeRequestRepository" /> is <see langword="null" />. - or - <paramref name="aBContactServiceValidator" /> is <see langword="null" />.</exception> 
        public PJRFIFullServiceValidator(ISQLCustomDescriptionService sQLCustomDescriptionService, IPJChangeRequestRepository pJChangeRequestRepository, IMasterSQLMetaDataService masterSQLMetaDataService, IPJRFIRepository pJRFIRepository, IABContactServiceValidator aBContactServiceValidator, IPJJobRepository pJJobRepository)
    : base(masterSQLMetaDataService, pJRFIRepository, MasterSQLMetaDataService.MetaDataAlias.RFI)
        {
            // The base constructor has already run with the same metadata service and repository
            // by the time these checks execute, so a null metadata service reaches the base before
            // this line throws.
            this._sqlCustomDescriptionService = sQLCustomDescriptionService ?? throw new ArgumentNullException("sQLCustomDescriptionService");
            // A second reference to the metadata service is kept here because ValidateCustomFields
            // and ValidateContact query it directly, not only through the base checks.
            this._metaDataService = masterSQLMetaDataService ?? throw new ArgumentNullException("masterSQLMetaDataService");
            this._changeRequestRepository = pJChangeRequestRepository ?? throw new ArgumentNullException("pJChangeRequestRepository");
            // The contact validator's Exists returns a list of messages rather than throwing,
            // which lets ValidateContact feed its result straight into the save error list.
            this._aBContactServiceValidator = aBContactServiceValidator ?? throw new ArgumentNullException(nameof(aBContactServiceValidator));
            this._pJJobRepository = pJJobRepository ?? throw new ArgumentNullException(nameof(pJJobRepository));
        }

        /// <summary>
        /// Validates the given <see cref="PJRFISave" /> entity to determine its validity, 
        /// and ensure it is safe to call the save for.
        /// </summary>
        /// <param name="entity">The entity to validate.</param>        
        /// <exception cref="ArgumentNullException">The <paramref name="entity"/> is null.</exception>
        /// <exception cref="ArgumentException">The PJRFI is null</exception>
        /// <exception cref="ServiceValidationException">The entity is not valid.  The exception contains
        /// a list of validation errors.</exception>
        public void ValidateSave(PJRFISave entity)
        {
            // A null save request cannot be validated at all, so it fails at once with an argument
            // exception instead of becoming a collected validation message.
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            List<string> errorMessageList = new List<string>();

            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            // A missing PJRFI also throws immediately, because every later check reads its fields;
            // the message itself comes from the NullInvalid template.
            if (entity.PJRFI == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJRFI"));
            }

            // A zero Job_Index is reported as a missing value, but the checks that follow still
            // run, so one request can produce several messages at once.
            if (entity.PJRFI?.Job_Index == 0)
            {
                errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Job_Index"));
            }

            if (string.IsNullOrEmpty(entity.PJRFI.Number))
            {
                errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Number"));
            }

            // The job is looked up by index whatever the earlier result was, so the message list
            // can report both a missing index and a job that does not exist.
            if (_pJJobRepository.Get(entity.PJRFI.Job_Index) == null)
            {
                errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Job_Index"));
            }

            // Zero means no change request is linked and is accepted without a lookup. A negative
            // index is rejected outright. A positive index must exist in the change request
            // repository; for example, 42 is passed to Exists, and if the call returns false a
            // ChangeRequestNotFound message naming 42 is added.
            if (entity.PJRFI.Change_Request_Index < 0)
            {
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.ChangeRequestIndexInvalid, entity.PJRFI.Change_Request_Index)
                    .ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }
            else if (entity.PJRFI.Change_Request_Index > 0 && !_changeRequestRepository.Exists(new PJChangeRequestKey { Change_Request_Index = entity.PJRFI.Change_Request_Index }))
            {
                errorMessageList.Add(
                        string.Format(CultureInfo.CurrentCulture, ValidationMessages.ChangeRequestNotFound, entity.PJRFI.Change_Request_Index)
                        .ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }

            // CC and ForwardedTo are optional collections, so the null-conditional skips them when
            // absent. Each contact in them is validated separately, and its messages are tagged
            // with the property name.
            entity.CCContacts?.ForEach(item => errorMessageList.AddRange(ValidateContact(item, nameof(PJRFI.CC))));
            entity.ForwardedToContacts?.ForEach(item => errorMessageList.AddRange(ValidateContact(item, nameof(PJRFI.ForwardedTo))));
            // Each single contact may be null, in which case ValidateContact returns no messages.
            // A contact whose ABContact is null throws an ArgumentException instead.
            errorMessageList.AddRange(ValidateContact(entity.SubmittedByContact, nameof(PJRFI.SubmittedBy)));
            errorMessageList.AddRange(ValidateContact(entity.AnsweredByContact, nameof(PJRFI.AnsweredBy)));
            errorMessageList.AddRange(ValidateContact(entity.ReceivedFromContact, nameof(PJRFI.ReceivedFrom)));
            errorMessageList.AddRange(ValidateContact(entity.ToContact, nameof(PJRFI.To)));

            // Each named PJRFI property is checked against its metadata length limit, and the base
            // check returns any messages to append. Adding a new text field to the RFI needs a
            // matching line here to get a length check.
            errorMessageList.AddRange(this.MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Amount)));
            errorMessageList.AddRange(this.MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Answer)));
            errorMessageList.AddRange(this.MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Drawing_Reference)));
            errorMessageList.AddRange(this.MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Number)));
            errorMessageList.AddRange(this.MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Received_Number)));
            errorMessageList.AddRange(this.MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Question)));
            errorMessageList.AddRange(this.MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Spec_Section)));
            errorMessageList.AddRange(this.MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Subject)));
            errorMessageList.AddRange(this.MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Time)));

            // Custom fields are validated against the RFI custom-field metadata, and their
            // messages are appended to the same list rather than thrown.
            this.ValidateCustomFields(entity.CustomFields, errorMessageList);

            // An RFI_Index of 0 marks a new record, so a new RFI goes through the add checks. Any
            // other value, for example 17, goes through the update checks, which first confirm
            // that record 17 exists.
            if (entity.PJRFI.RFI_Index == 0)
            {
                // ValidateAdd and ValidateUpdate throw their own ServiceValidationException. When
                // either of them fails, that exception carries only its own messages, and the list
                // built above is never thrown.
                this.ValidateAdd(entity.PJRFI);
            }
            else
            {
                this.ValidateUpdate(entity.PJRFI);
            }

            // All collected data messages are thrown together as one Data-type
            // ServiceValidationException, so the caller sees every problem in a single response.
            if (errorMessageList.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessageList, (int)ServiceValidationException.ValidationType.Data);
            }
        }

        /// <summary>
        /// Determines whether an item with the given key exists.  Throws an exception if it doesn't.
        /// </summary>
        /// <param name="key">An <see cref="PJRFIKey" /> containing the key information of an item.</param>
        /// <exception cref="ArgumentNullException">The <paramref name="key"/> is null.</exception>
        /// <exception cref="ServiceValidationException">The entity does not exist, or the key is not valid. The exception contains
        /// a list of validation errors.</exception>
        public void Exists(PJRFIKey key)
        {
            // A null key throws an argument exception rather than a validation exception, unlike
            // ValidateGet, which reports a null key as a ValidationException.
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            List<string> errorMessageList = new List<string>();
            // The else-if chain means at most one message is produced. An index of 0 or less is
            // reported as not existing without a database call. Only an index that passes
            // IsIndexValid is looked up with IsEntityInDatabase.
            if (key.RFI_Index <= 0)
            {
                errorMessageList.Add(
                   string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "[603]").ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }
            else if (!this.IsIndexValid("RFI_Index", key.RFI_Index))
            {
                // Index messages here use the invariant culture, and each one is passed through
                // ApplyCustomDescriptions before it is stored.
                errorMessageList.Add(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "[603] Index " + key.RFI_Index).ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }
            else if (!this.IsEntityInDatabase(key))
            {
                // This branch is reached only when the index is well formed but no matching row is
                // found, so it uses the concurrency deleted-or-not-found message.
                errorMessageList.Add(
                   string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyDeletedOrNotFound, "[603] Index " + key.RFI_Index).ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }

            // Exists is also called from ValidateDelete and ValidateUpdate, where this exception
            // ends validation before any record is loaded.
            if (errorMessageList.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessageList, (int)ServiceValidationException.ValidationType.Data);
            }
        }

        /// <summary>
        /// Validates the get.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <exception cref="ValidationException">Thrown when <paramref name="key"/> is null or invalid</exception>
        /// <exception cref="ItemNotFoundException">Thrown if the PJRFI is not found</exception>
        public void ValidateGet(PJRFIKey key)
        {
            if (key == null)
            {
                // Unlike the other entry points, read validation throws a ValidationException at
                // the first failure instead of collecting messages.
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "key"));
            }

            // Index range checking is left entirely to IsIndexValid here; there is no separate
            // check for values of 0 or less as in Exists.
            if (!this.IsIndexValid("RFI_Index", key.RFI_Index))
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "[603]").ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }

            if (!this.IsEntityInDatabase(key))
            {
                // A well-formed key with no stored row is reported as ItemNotFoundException, which
                // lets callers tell a missing record apart from a malformed key.
                throw new ItemNotFoundException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.RFIDoesNotExists));
            }
        }

        /// <summary>
        /// Validates the delete.
        /// </summary>
        /// <param name="rfiDeleteDTO">The rfi delete dto.</param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="rfiDeleteDTO"/> is null</exception>
        /// <exception cref="ServiceValidationException">Thrown when validation fails</exception>
        public void ValidateDelete(PJRFIDeleteDTO rfiDeleteDTO)
        {
            if (rfiDeleteDTO == null)
            {
                throw new ArgumentNullException("rfiDeleteDTO");
            }

            // The delete DTO carries only an index and a timestamp, so a key is built from the
            // index for the existence check and the fetch.
            PJRFIKey key = new PJRFIKey { RFI_Index = rfiDeleteDTO.RFIIndex };
            // Exists throws when the record is missing, so the repository fetch below runs only
            // for a record that was just confirmed to exist.
            this.Exists(key);
            PJRFI rfi = this.EntityRepository.Get(key);
            // Concurrency check: the caller must send the DateTimeStamp it last read. If the
            // stored stamp differs, the record changed since then, and the delete is refused with
            // a Concurrency-type exception. In ErrorInfo, ExpectedDateTimeStamp holds the stored
            // value and ActualDateTimeStamp holds the caller's value.
            if (!rfi.DateTimeStamp.Equals(rfiDeleteDTO.RFIDateTimeStamp))
            {
                throw new ServiceValidationException(ValidationMessages.ConcurrencyRFI.ApplyCustomDescriptions(_sqlCustomDescriptionService), (int)ServiceValidationException.ValidationType.Concurrency)
                {
                    ErrorInfo =
                            {
                                { "RecordKey", key },
                                { "ExpectedDateTimeStamp", rfi.DateTimeStamp },
                                { "ActualDateTimeStamp", rfiDeleteDTO.RFIDateTimeStamp }
                            }
                };
            }
        }

        /// <summary>
        /// Validates the custom fields.
        /// </summary>
        /// <param name="customFields">The custom fields.</param>
        /// <param name="errorMessageList">The error message list.</param>
        private void ValidateCustomFields(IEnumerable<KeyValuePairDTO> customFields, List<string> errorMessageList)
        {
            // check if any required fields are missing
            PropertyMetadataList metadataProperties = _metaDataService.GetPropertyMetadataList(new[] { MasterSQLMetaDataService.MetaDataAlias.RFICustomFields }).First();
            // A required custom field counts as present when any supplied field has a Key equal to
            // the metadata Name. A null customFields collection makes every required field
            // missing, so each one adds a RequiredField message showing its custom description.
            foreach (PropertyMetadataKeyValuePair required in metadataProperties.MetadataList.Where(m => m.Metadata.RequiredField == true))
            {
                if (!(customFields?.FirstOrDefault(c => c.Key == required.Metadata.Name) != null))
                {
                    errorMessageList.Add(
                        string.Format(CultureInfo.CurrentCulture, ValidationMessages.RequiredField, required.Metadata.CustomDescription));
                }
            }

            // check if properties pass their validation
            foreach (KeyValuePairDTO customField in customFields ?? Enumerable.Empty<KeyValuePairDTO>())
            {
                // Supplied fields whose key has no metadata entry are skipped without any message.
                // When several metadata entries share a key, the first one decides the checks. A
                // key that is supplied twice is validated twice.
                if (metadataProperties.MetadataList.Any(m => m.Key == customField.Key))
                {
                    PropertyMetadata metadata = metadataProperties.MetadataList.Where(m => m.Key == customField.Key).First().Metadata;

                    // The metadata FieldType code chooses the check. A type code that matches no
                    // case adds no message, so the value is accepted as is.
                    switch (metadata.FieldType)
                    {
                        // varchars
                        case "X_ALPHA":
                        case "X_PHONE":
                            // FieldType on the metadata object is overwritten with the CLR string
                            // type name before the length check runs. The same is done for numeric
                            // fields with the decimal type name.
                            metadata.FieldType = typeof(string).ToString();
                            errorMessageList.AddRange(this.MetadataUnformattedFieldLengthCheck(metadata, metadata.CustomDescription, customField.Value));
                            break;

                        // bools
                        case "X_CHECKBOX":
                            {
                                // Only text that bool.TryParse accepts passes, such as "true" or
                                // "False"; "1" or "yes" fails and produces a message showing the
                                // expected true|false form.
                                if (!bool.TryParse(customField.Value, out bool boolValue))
                                {
                                    errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.FieldRequiredFormatNotMet, "'" + metadata.CustomDescription + "'", "true|false"));
                                }

                                break;
                            }

                        // numbers
                        case "X_NUMERIC":
                            metadata.FieldType = typeof(decimal).ToString();
                            errorMessageList.AddRange(this.MetadataFormattedDoubleFieldCheck(metadata, metadata.CustomDescription, customField.Value));
                            break;

                        // ssn
                        case "X_SOCSEC":
                            {
                                // The pattern needs the whole value to be three digits, a hyphen,
                                // two digits, a hyphen and four digits. A value such as
                                // "12-345-6789" fails.
                                Regex map = new Regex("^\\d{3}-\\d{2}-\\d{4}$");
                                if (!map.IsMatch(customField.Value))
                                {
                                    errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.FieldRequiredFormatNotMet, "'" + metadata.CustomDescription + "'", "XXX-XX-XXXX"));
                                }

                                break;
                            }

                        // dates
                        case "X_DATE":
                            {
                                string format = null;
                                string formatFriendly = null;
                                // The metadata's formatted length chooses the date format. A
                                // length of 5 expects month/day, 7 expects month/year, and 10
                                // expects month/day/year. The single-letter M and d also accept
                                // one-digit parts, so 3/7/2021 passes a length-10 field even
                                // though the message shows MM/dd/yyyy.
                                switch (metadata.FormattedMaxLength)
                                {
                                    case 5:
                                        format = "M/d";
                                        formatFriendly = "MM/dd";
                                        break;
                                    case 7:
                                        format = "M/yyyy";
                                        formatFriendly = "MM/yyyy";
                                        break;
                                    case 10:
                                        format = "M/d/yyyy";
                                        formatFriendly = "MM/dd/yyyy";
                                        break;
                                    default:
                                        // Any other length adds this plain, non-resource message.
                                        errorMessageList.Add("Unknown date format for field " + metadata.CustomDescription);
                                        break;
                                }

                                // Parsing uses the invariant culture with an exact format, so only
                                // the slash-separated form chosen above is accepted, whatever the
                                // server culture.
                                if (!DateTime.TryParseExact(customField.Value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime _))
                                {
                                    errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.FieldRequiredFormatNotMet, metadata.CustomDescription, formatFriendly));
                                }

                                break;
                            }

                        // times
                        case "X_TIME":
                            {
                                string format = null;
                                string formatFriendly = null;
                                // The time length works the same way: a length of 5 expects hours
                                // and minutes, and 8 adds seconds. H is the 24-hour specifier, so
                                // "9:05" and "17:30" both pass a length-5 field.
                                switch (metadata.FormattedMaxLength)
                                {
                                    case 5:
                                        format = "H:mm";
                                        formatFriendly = "HH:mm";
                                        break;
                                    case 8:
                                        format = "H:mm:ss";
                                        formatFriendly = "HH:mm:ss";
                                        break;
                                    default:
                                        errorMessageList.Add("Unknown time format for field " + metadata.CustomDescription);
                                        break;
                                }

                                if (!DateTime.TryParseExact(customField.Value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime timeValue))
                                {
                                    errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.FieldRequiredFormatNotMet, metadata.CustomDescription, formatFriendly));
                                }

                                break;
                            }

                        // list values
                        case "X_COMBO":
                            {
                                // A combo value must be an integer from 0 to the number of list
                                // entries, with both ends included. For a three-item list, "0"
                                // through "3" pass, while "-1", "4" and "abc" each add an
                                // InvalidGeneric message.
                                if (!int.TryParse(customField.Value, out int intValue) || intValue < 0 || intValue > metadata.CustomList.List.Count())
                                {
                                    errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidGeneric, metadata.CustomDescription));
                                }

                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the added entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <exception cref="ServiceValidationException">Thrown when entity failes to validate.</exception>
        private void ValidateAdd(PJRFI entity)
        {
            List<string> errorMessageList = new List<string>();

            // Status and urgency are optional; they are checked against their custom lists only
            // when a value is supplied.
            if (entity.RFI_Status != null)
            {
                errorMessageList.AddRange(this.MetadataIsInCustomListCheck(entity, nameof(PJRFI.RFI_Status)));
            }

            if (entity.Urgency != null)
            {
                errorMessageList.AddRange(this.MetadataIsInCustomListCheck(entity, nameof(PJRFI.Urgency)));
            }

            // The base EntityRepository is cast to the RFI repository to reach the number lookup
            // keyed by job and sort key.
            var rfiNumberRepository = this.EntityRepository as IPJRFIRepository;
            var RnumIndexKey = new PJRFINumberKey
            {
                Job_Index = entity.Job_Index,
                RNUM_Sort_Key = entity.RNUM_Sort_Key
            };
            var rnumExists = rfiNumberRepository.Get(RnumIndexKey);

            // A stored RFI found in the same job with the same RNUM_Sort_Key counts as a duplicate
            // number. The message names the incoming Number, not the sort key. If the lookup
            // returns null, no message is added.
            if (rnumExists?.RNUM_Sort_Key == entity.RNUM_Sort_Key)
            {
                {
                    errorMessageList.Add(
                        string.Format(CultureInfo.InvariantCulture, ValidationMessages.RFINumberAlreadyExistsForJob, entity.Number)
                        .ApplyCustomDescriptions(_sqlCustomDescriptionService));
                }
            }

            // Add-specific failures are thrown here as their own Data-type exception, separate
            // from the list built in ValidateSave.
            if (errorMessageList.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessageList, (int)ServiceValidationException.ValidationType.Data);
            }
        }

        /// <summary>
        /// Validates the updated entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <exception cref="ServiceValidationException">Thrown when entity failes to validate.</exception>
        private void ValidateUpdate(PJRFI entity)
        {
            List<string> errorMessageList = new List<string>();

            // Check for existence
            this.Exists(entity.PrimaryKey);
            // The stored copy supplies the old Number, the DateTimeStamp used for the concurrency
            // comparison, and the current values passed to the status and urgency checks.
            PJRFI rfiToModify = this.EntityRepository.Get(entity.PrimaryKey);
            if (rfiToModify == null)
            {
                errorMessageList.Add(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyDeletedOrNotFound, "[603] Index " + entity.RFI_Index)
                        .ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }

            //RFI Number modified
            if (rfiToModify.Number != entity.Number)
            {
                var rfiNumberRepository = this.EntityRepository as IPJRFIRepository;
                var RnumIndexKey = new PJRFINumberKey
                {
                    Job_Index = entity.Job_Index,
                    RNUM_Sort_Key = entity.RNUM_Sort_Key
                };
                var rnumExists = rfiNumberRepository.Get(RnumIndexKey);

                if (rnumExists?.RNUM_Sort_Key == entity.RNUM_Sort_Key)
                {
                    {
                        errorMessageList.Add(
                            string.Format(CultureInfo.InvariantCulture, ValidationMessages.RFINumberAlreadyExistsForJob, entity.Number)
                            .ApplyCustomDescriptions(_sqlCustomDescriptionService));
                    }
                }
            }

            // check for concurrency issues
            if (!rfiToModify.DateTimeStamp.Equals(entity.DateTimeStamp))
            {
                throw new ServiceValidationException(ValidationMessages.ConcurrencyRFI.ApplyCustomDescriptions(_sqlCustomDescriptionService), (int)ServiceValidationException.ValidationType.Concurrency)
                {
                    ErrorInfo =
                        {
                            { "RecordKey", entity.PrimaryKey },
                            { "ExpectedDateTimeStamp", rfiToModify.DateTimeStamp },
                            { "ActualDateTimeStamp", entity.DateTimeStamp }
                        }
                };
            }

            // For updates, status and urgency are checked with both the incoming and the stored
            // RFI passed to the base check.
            if (entity.RFI_Status != null)
            {
                errorMessageList.AddRange(this.MetadataIsInCustomListOrDatabaseEntityCheck(entity, rfiToModify, nameof(entity.RFI_Status)));
            }

            if (entity.Urgency != null)
            {
                errorMessageList.AddRange(this.MetadataIsInCustomListOrDatabaseEntityCheck(entity, rfiToModify, nameof(entity.Urgency)));
            }

            // Update failures other than concurrency are thrown together as one Data-type
            // exception.
            if (errorMessageList.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessageList, (int)ServiceValidationException.ValidationType.Data);
            }
        }

        /// <summary>
        /// Validates a contact
        /// </summary>
        /// <param name="contact">The contact</param>
        /// <param name="propertyName">The propertyName</param>
        /// <returns>An enumerable containing contect errors.</returns>
        /// <exception cref="ArgumentException">Thrown if the ABContact is null</exception>
        private IEnumerable<string> ValidateContact(PJContact contact, string propertyName)
        {
            // A null contact adds no messages and is not treated as an error. A non-null contact
            // must carry an ABContact, or the method throws instead of returning messages.
            if(contact != null)
            {
                if (contact.ABContact == null)
                {
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "ABContact"));
                }

                // The maximum Contact_ID length is read from the AB_Contact metadata group on
                // every call.
                PropertyMetadata ContactIDMetaData = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.AB_Contact)["Contact_ID"];
                // An over-long Contact_ID returns one length message that shows the actual length
                // and the maximum. The existence check is skipped in that case, so a contact never
                // gets both kinds of message.
                if (contact.ABContact.Contact_ID.Length > ContactIDMetaData.UnformattedMaxLength)
                {
                    return new[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidFieldLength, propertyName?.CamelCaseToSeparated(), contact.ABContact.Contact_ID.Length, ContactIDMetaData.UnformattedMaxLength) };
                }

                // Existence is delegated to the contact validator, which receives the property
                // name and returns its own messages for ValidateSave to append.
                return this._aBContactServiceValidator.Exists(contact.ABContact.PrimaryKey, propertyName);
            }

            return Enumerable.Empty<string>();
        }
    }
}
