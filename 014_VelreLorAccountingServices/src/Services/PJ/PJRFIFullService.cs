/*
 * Creates, reads, saves and deletes RFI documents along with their contacts and custom fields, and
 * wraps each delete and save in a transaction from _pervasiveTransactionFactory. Reads go through
 * CreateRFIFull, which joins the stored RFI row with its job, its document contacts split by usage
 * code, its custom fields and the urgency and status lists. Save normalizes contact IDs,
 * validates, and then calls Add when RFI_Index is 0 or Update otherwise. Both write the document
 * contacts, then the RFI row, then the custom fields, and both return a freshly read full entity.
 * Custom field values come in three shapes: keyed by description from callers, keyed by dictionary
 * column name in storage, and combo values as list indexes. Save(entity, isNewRFI) and
 * GetReadableCustomFields convert between these shapes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using Sage.BISQL.Entities;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;
using Sage.Data.ELNETIA;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJRFIFullService : IPJRFIFullService
    {
        /// <summary>
        /// Contact_Usage codes that tag each document contact with its role. Add and Update write
        /// them, and CreateRFIFull uses the same values to sort stored contacts back into
        /// ToContact, CCContacts and the other roles, so any change here must still match records
        /// already stored.
        /// </summary>
        private const short ContactUsageTo = 1;
        private const short ContactUsageCC = 2;
        private const short ContactUsageSubmittedBy = 3;
        private const short ContactUsageReceivedFrom = 4;
        private const short ContactUsageAnsweredBy = 6;
        private const short ContactUsageForwardedTo = 7;
        /// <summary>
        /// Document_Type written on every document contact this class creates or updates, and set
        /// on the default To contact in NewRFI.
        /// </summary>
        private const short DocumentTypeRFI = 1;
        /// <summary>
        /// Raw FieldType value that Save(entity, isNewRFI) and GetReadableCustomFields treat as a
        /// combo field. SetCustomFieldData tests the mapped name X_COMBO instead.
        /// </summary>
        private const int ComboFieldType = 9;
        /// <summary>
        /// List keys that PopulateCustomLists passes to GetCustomListWithDefault for the Urgency
        /// and Status lists.
        /// </summary>
        private const int RFIUrgencyListKey = 600;
        private const int RFIStatusListKey = 604;

        /// <summary>
        /// Every dependency is required: a null argument throws ArgumentNullException naming that
        /// parameter, so the service is never built with a gap.
        /// </summary>
        public PJRFIFullService(IPJJobRepository pJJobRepository,
            IPJRFIRepository pJRFIRepository,
            IPJKeyFactoryRepository pJKeyFactoryRepository,
            IPJDocumentContactRepository pJDocumentContactRepository,
            IPJRFICustomFieldsService pJRFICustomFieldsService,
            IPJContactService pJContactService,
            IABContactRepository aBContactRepository,
            IPJRFINextNumberService pJRFINextNumberService,
            IPJRFIFullServiceValidator pJRFIFullServiceValidator,
            IPJChangeRequestRepository pJChangeRequestRepository,
            ICustomFieldsRepository customFieldsRepository,
            IPervasiveTransactionFactory pervasiveTransactionFactory,
            ISQLCustomDescriptionService sQLCustomDescriptionService,
            IPJJCLGroupService pJJCLGroupService)
        {
            _pjJobRepository = pJJobRepository ?? throw new ArgumentNullException(nameof(pJJobRepository));
            _pjrfiRepository = pJRFIRepository ?? throw new ArgumentNullException(nameof(pJRFIRepository));
            _pjKeyFactoryRepository = pJKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pJKeyFactoryRepository));
            _pjDocumentContactRepository = pJDocumentContactRepository ?? throw new ArgumentNullException(nameof(pJDocumentContactRepository));
            _pjrfiCustomFieldsService = pJRFICustomFieldsService ?? throw new ArgumentNullException(nameof(pJRFICustomFieldsService));
            _pjContactService = pJContactService ?? throw new ArgumentNullException(nameof(pJContactService));
            _abContactRepository = aBContactRepository ?? throw new ArgumentNullException(nameof(aBContactRepository));
            _pjrfiNextNumberService = pJRFINextNumberService ?? throw new ArgumentNullException(nameof(pJRFINextNumberService));
            _pjrfiFullServiceValidator = pJRFIFullServiceValidator ?? throw new ArgumentNullException(nameof(pJRFIFullServiceValidator));
            _pjChangeRequestRepository = pJChangeRequestRepository ?? throw new ArgumentNullException(nameof(pJChangeRequestRepository));
            _pjrfiCustomFieldsRepository = customFieldsRepository ?? throw new ArgumentNullException(nameof(customFieldsRepository));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
            _sqlCustomDescriptionService = sQLCustomDescriptionService ?? throw new ArgumentNullException(nameof(sQLCustomDescriptionService));
            _jclGroupService = pJJCLGroupService ?? throw new ArgumentNullException(nameof(pJJCLGroupService));
        }

        /// <summary>
        /// Delete an rfi based on an rfi index. This will also remove its custom fields, document contacts and any linked change request.
        /// </summary>
        /// <param name="rfiDeleteDTO"></param>
        public void Delete(PJRFIDeleteDTO rfiDeleteDTO)
        {
            // Validation runs first. The RFI is then read outside the transaction so that its
            // Change_Request_Index stays available to the catch block for the error message.
            _pjrfiFullServiceValidator.ValidateDelete(rfiDeleteDTO);

            var rfi = _pjrfiRepository.Get(rfiDeleteDTO.RFIIndex);

            try
            {
                // The RFI row, its custom fields, the linked change request when there is one, and
                // its document contacts are removed inside one transaction. Commit is reached only
                // after every removal call has returned.
                using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    _pjrfiRepository.Remove(rfi.RFI_Index);
                    _pjrfiCustomFieldsService.Remove(rfi.RFI_Index);

                    // Remove the linked change request, if any
                    if (rfi.Change_Request_Index != 0)
                    {
                        _pjChangeRequestRepository.Remove(new PJChangeRequestKey() { Change_Request_Index = rfi.Change_Request_Index });
                    }

                    _pjDocumentContactRepository.RemoveMany(rfi.RFI_Index);

                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                // Only a failure whose message equals "File in use" exactly (ordinal,
                // case-sensitive) becomes a ValidationException. Its text, after custom
                // descriptions are applied, names the change request index. Every other exception
                // is rethrown with `throw;`, which keeps its original stack trace.
                if (ex.Message.Equals("File in use"))
                {
                    throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.DeleteRFIChangeRequestInUse.ApplyCustomDescriptions(_sqlCustomDescriptionService), rfi.Change_Request_Index));
                }
                else
                    throw;
            }
        }

        /// <summary>
        /// Gets the custom field schema and values for an RFI by index.
        /// </summary>
        /// <param name="rfiIndex"></param>
        /// <returns></returns>
        public CustomFields GetCustomFieldSchema(double rfiIndex)
        {
            // Stored values are asked for first. Only when the service returns null is a blank set
            // built from the field metadata, keyed by RCID, so that a later save targets this RFI.
            var customFields = _pjrfiCustomFieldsService.Get(rfiIndex);
            if (customFields == null)
            {
                customFields = new CustomFields
                {
                    PrimaryKey = new Dictionary<string, object>
                    {
                        {"RCID", rfiIndex}
                    }
                };

                var tableMetaDatas = GetMetaDataForRFICustomFields();

                foreach (var fieldDefAllMetaDataDto in tableMetaDatas)
                {
                    var fieldName = fieldDefAllMetaDataDto.FieldDefinition.DictionaryColumnName;

                    // Each metadata column either refreshes an existing entry or gets a new
                    // CustomFieldData tied to customFields. A column listed twice in the metadata
                    // therefore still appears once.
                    if (customFields.Fields.ContainsKey(fieldName))
                    {
                        SetCustomFieldData(customFields.Fields[fieldName], fieldDefAllMetaDataDto);

                    }
                    else
                    {
                        var field = new CustomFields.CustomFieldData(customFields);
                        SetCustomFieldData(field, fieldDefAllMetaDataDto);
                        customFields.Fields.Add(fieldName, field);
                    }
                }
            }
            return customFields;
        }

        /// <summary>
        /// Requests metadata for the single RFI custom field table and returns the TableMetaData of
        /// the first result. ElementAt(0) throws ArgumentOutOfRangeException if the service returns
        /// no tables.
        /// </summary>
        private IEnumerable<TsFieldMetaData> GetMetaDataForRFICustomFields()
        {
            return _sqlCustomDescriptionService
                .GetFieldDefinitionsForTables(new List<string>
                {
                    "PJD_DOCUMENT__RFI_CUSTOM_FIELDS"
                })
                .ElementAt(0).TableMetaData;
        }

        /// <summary>
        /// Returns a CustomFields entity that represents the current list of Custom Fields
        /// for an RFI with the provided index and the given custom field values
        /// </summary>
        /// <param name="rfiIndex"></param>
        /// <param name="rfiCustomFields"></param>
        /// <returns></returns>
        public CustomFields GetCustomFieldSchema(double rfiIndex, IEnumerable<KeyValuePairDTO> rfiCustomFields)
        {
            // Unlike the single-argument overload, this never reads stored values. Every column
            // starts from its metadata default and is then overwritten by a matching input value,
            // so fields absent from rfiCustomFields are written back as defaults.
            var customFields = new CustomFields();

            var tableMetaDatas = GetMetaDataForRFICustomFields();

            foreach (var fieldDefAllMetaDataDto in tableMetaDatas)
            {
                var fieldName = fieldDefAllMetaDataDto.FieldDefinition.DictionaryColumnName;
                // Keys are matched to column names ignoring case, and the first match wins when a
                // key repeats. A null rfiCustomFields makes valueForField null, which leaves every
                // field at its default.
                var valueForField = rfiCustomFields?
                    .ToList()
                    .FirstOrDefault(x => string.Equals(x.Key, fieldName, StringComparison.InvariantCultureIgnoreCase));

                var field = new CustomFields.CustomFieldData(customFields);

                SetCustomFieldData(field, fieldDefAllMetaDataDto);

                // The RCID key column always takes the RFI index and ignores any input value. The
                // double is cast to uint, so 42.0 becomes 42.
                if (fieldName == "RCID")
                {
                    field.CurrentValue = (uint)rfiIndex;
                }
                else if (valueForField != null)
                {
                    // The raw FieldType is mapped to its type name, such as X_NUMERIC, which picks
                    // the conversion in ConvertValues. A value that does not parse throws from the
                    // Convert call inside.
                    var customFieldMetaData = PervasiveCustomFieldTypes.TypeToString[(PervasiveCustomFieldTypes.Type)fieldDefAllMetaDataDto.FieldDefinition.FieldType];
                    var value = ConvertValues(valueForField.Value, customFieldMetaData, fieldDefAllMetaDataDto);
                    field.CurrentValue = value;
                }

                customFields.Fields.Add(fieldName, field);
            }

            return customFields;
        }

        /// <summary>
        /// Copies the display and numeric formatting flags from the field definition onto the
        /// field, then sets CurrentValue to an empty value suited to the field type.
        /// </summary>
        private void SetCustomFieldData(CustomFields.CustomFieldData customFieldData, TsFieldMetaData fieldDefAllMetaDataDto)
        {

            if (fieldDefAllMetaDataDto == null)
            {
                throw new ArgumentNullException(nameof(fieldDefAllMetaDataDto));
            }
            var fieldDefinition = fieldDefAllMetaDataDto.FieldDefinition;
            customFieldData.FieldName = fieldDefinition.DictionaryColumnName;
            customFieldData.FieldDescription = fieldDefinition.Description;
            customFieldData.FieldType = PervasiveCustomFieldTypes.TypeToString[(PervasiveCustomFieldTypes.Type)fieldDefinition.FieldType];
            customFieldData.DefaultWidth = fieldDefinition.DefaultWidth;
            customFieldData.IsKey = fieldDefinition.IsPrimaryKeyColumn;
            customFieldData.AllCaps = fieldDefinition.Capitalize;
            customFieldData.ElapsedTime = fieldDefinition.IsElapsedTimeValue;
            customFieldData.Required = fieldDefinition.RequiredInImport;
            customFieldData.RightJustify = fieldDefinition.RightJustify;
            customFieldData.NumberOfDigits = fieldDefinition.FieldLength;
            customFieldData.NumericDecimalPlaces = fieldDefinition.NumberDecimalDigits;
            customFieldData.NumericCommas = fieldDefinition.DisplayWithCommas;
            customFieldData.NumericNonZero = fieldDefinition.OnlyAllowNonzeroEntry;
            customFieldData.NumericPrintZero = fieldDefinition.DisplayIfZero;
            customFieldData.NumericSigned = fieldDefinition.IsSignedValue;
            customFieldData.NumericTotal = fieldDefinition.IsTotalValue;
            customFieldData.NumericPercent = fieldDefinition.IsPercentValue;
            // Combo options replace the field's current list only when the metadata supplies at
            // least one option. Otherwise the existing FieldListValues are kept.
            if (customFieldData.FieldType.Equals("X_COMBO") && fieldDefAllMetaDataDto.CustomList != null && fieldDefAllMetaDataDto.CustomList.Any())
            {
                customFieldData.FieldListValues.Clear();
                customFieldData.FieldListValues.AddRange(fieldDefAllMetaDataDto.CustomList);
            }
            // Date and time fields stop here with a null CurrentValue, so a blank date or time in
            // a new schema is null rather than DateTime.MinValue.
            if (customFieldData.FieldType.Equals("X_TIME") || customFieldData.FieldType.Equals("X_DATE"))
            {
                customFieldData.CurrentValue = null;
                return;
            }
            // The type name is first tried as a .NET type name. A resolvable value type gets its
            // default instance and anything else gets null; the switch below then sets the value
            // for the known X_ names.
            var type = Type.GetType(customFieldData.FieldType);
            customFieldData.CurrentValue = type?.IsValueType == true ? Activator.CreateInstance(type) : null;
            switch (customFieldData.FieldType)
            {
                case "X_NUMERIC":
                    // The zero goes through ConvertNumeric so that its boxed type matches a real
                    // value of this field, e.g. a double when decimals are set, or a byte for a
                    // one-byte unsigned field.
                    customFieldData.CurrentValue = ConvertNumeric(0, fieldDefinition);
                    break;
                case "X_SOCSEC":
                    customFieldData.CurrentValue = 0u;
                    break;
                case "X_COMBO":
                    // Combo values are list indexes held as short, so 0 stands for the first
                    // option.
                    customFieldData.CurrentValue = (short)0;
                    break;
                case "X_CHECKBOX":
                    customFieldData.CurrentValue = false;
                    break;
                case "X_DATE":
                    customFieldData.CurrentValue = DateTime.MinValue;
                    break;
                case "X_TIME":
                    if (fieldDefinition.IsElapsedTimeValue)
                    {
                        customFieldData.CurrentValue = TimeSpan.Zero;
                    }
                    else
                    {
                        customFieldData.CurrentValue = DateTime.MinValue;
                    }
                    break;
                case "X_PHONE":
                case "X_ALPHA":
                    customFieldData.CurrentValue = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Get a full RFI based on the index of the RFI.
        /// </summary>
        /// <param name="rfiIndex"></param>
        /// <returns></returns>
        public PJRFIFull GetFullRFIEntity(double rfiIndex)
        {
            // Wraps the index in a PJRFIKey so that both overloads share the validation and lookup
            // below.
            return GetFullRFIEntity(new PJRFIKey { RFI_Index = rfiIndex });
        }

        /// <summary>
        /// Get a full RFI based on the key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public PJRFIFull GetFullRFIEntity(PJRFIKey key)
        {
            // Returns null rather than throwing when no RFI has this key. Add and Update call this
            // after writing so that they return the stored state.
            _pjrfiFullServiceValidator.ValidateGet(key);

            var rfi = _pjrfiRepository.Get(key);
            if (rfi == null)
            {
                return null;

            }
            return CreateRFIFull(rfi);
        }

        /// <summary>
        /// Gets all full RFIs based on the SortDirection and SortOption with an optional top N parameter.
        /// </summary>
        /// <param name="sortDirection"></param>
        /// <param name="sortField"></param>
        /// <param name="take"></param>
        /// <param name="skip"></param>
        /// <returns></returns>
        public IEnumerable<PJRFIFull> GetFullRFIs(SortDirection sortDirection, PJRFISortOptions sortField, int? take, int skip)
        {
            // A take below 1 is passed on as null, and a negative skip becomes 0. For example,
            // take 0 with skip -5 reaches the repository as null and 0.
            if (take.HasValue && take.Value < 1)
            {
                take = null;
            }

            if (skip < 0)
            {
                skip = 0;
            }

            var rfis = _pjrfiRepository.GetAll(take, skip, sortDirection, sortField);
            if (rfis == null)
            {
                return Enumerable.Empty<PJRFIFull>();

            }
            // Select is lazy. CreateRFIFull, with its job, contact and custom field lookups, runs
            // for each RFI only when the result is enumerated, and runs again on every further
            // enumeration.
            return rfis.Select(r => CreateRFIFull(r));
        }

        /// <summary>
        /// Returns a new RFI with the the TsCustomLists and default To Contact
        /// </summary>
        /// <returns>New RFI Entirty.</returns>
        public PJRFIFull NewRFI(double jobIndex)
        {
            // Builds an unsaved RFI from the job's defaults. A positive RFIDaystoRespond sets
            // Required_Date that many days after today (10 days from the 1st gives the 11th); 0 or
            // less leaves it untouched.
            var result = new PJRFIFull();
            result.PJJob = _pjJobRepository.Get(jobIndex);

            if (result.PJJob.RFIDaystoRespond > 0)
            {
                result.PJRFI.Required_Date = DateTime.Today.AddDays(result.PJJob.RFIDaystoRespond);
            }

            result.PJRFI.Date = DateTime.Today;
            // The job's RFIDefaultTo contact becomes the To contact, tagged with the To usage and
            // the RFI document type so it saves like any other To contact.
            result.ToContact = _pjContactService.GetContactByGuid(result.PJJob.RFIDefaultTo);
            result.ToContact.PJDocumentContact.Contact_Usage = ContactUsageTo;
            result.ToContact.PJDocumentContact.Document_Type = DocumentTypeRFI;
            PopulateCustomLists(result);
            return result;
        }

        /// <summary>
        /// Saves the rfi.
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="isNewRFI"></param>
        /// <returns></returns>
        public PJRFIFull Save(PJRFISave entity, bool isNewRFI)
        {
            // Prepares caller input for Save(entity). For an existing RFI it restores stored row
            // fields, refreshes CC and forwarded contact records, and re-keys custom fields from
            // descriptions to column names.
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }
            if (!isNewRFI)
            {
                // Job_Index, Row_ID, Row_Version and Operator_Stamp are copied from the stored
                // RFI, so caller-sent values for these are replaced. If no stored RFI is found,
                // the caller's values stay.
                var oldEntity = GetFullRFIEntity(entity.PJRFI.RFI_Index);
                if (oldEntity != null)
                {
                    entity.PJRFI.Job_Index = oldEntity.PJRFI.Job_Index;
                    entity.PJRFI.Row_ID = oldEntity.PJRFI.Row_ID;
                    entity.PJRFI.Row_Version = oldEntity.PJRFI.Row_Version;
                    entity.PJRFI.Operator_Stamp = oldEntity.PJRFI.Operator_Stamp;
                }
            }

            // CC and forwarded contacts are re-read by Contact_ID in one repository call and
            // replaced with the returned ABContact. The names later joined into CC_Field and
            // Forward_Field therefore come from that lookup. IDs not returned keep the caller's
            // object.
            var contactIds = new List<string>();
            entity.CCContacts?.ForEach(pjc =>
            {
                contactIds.Add(pjc.ABContact.Contact_ID);
            });
            entity.ForwardedToContacts?.ForEach(pjc =>
            {
                contactIds.Add(pjc.ABContact.Contact_ID);
            });
            var contactsForNames = _abContactRepository.GetContactsByContactIds(new Collection<string>(contactIds));
            // ToDictionary throws ArgumentException if the repository returns two contacts with
            // the same Contact_ID.
            var contactDictionary = contactsForNames.ToDictionary(c => c.Contact_ID, c => c);
            entity.CCContacts?.ForEach(pjc =>
            {
                pjc.ABContact = contactDictionary.ContainsKey(pjc.ABContact.Contact_ID) ? contactDictionary[pjc.ABContact.Contact_ID] : pjc.ABContact;
            });
            entity.ForwardedToContacts?.ForEach(pjc =>
            {
                pjc.ABContact = contactDictionary.ContainsKey(pjc.ABContact.Contact_ID) ? contactDictionary[pjc.ABContact.Contact_ID] : pjc.ABContact;
            });

            // Incoming custom fields are keyed by description. Each metadata field whose
            // Description matches a key exactly (case-sensitive) is re-keyed to its
            // DictionaryColumnName; entries that match no description are dropped.
            if (entity.CustomFields != null)
            {
                var fixedFields = new List<KeyValuePairDTO>();
                foreach (var fieldMetaData in GetMetaDataForRFICustomFields())
                {
                    var fieldNamesToValues = entity.CustomFields.Where(keyValue => keyValue.Key == fieldMetaData.FieldDefinition.Description).FirstOrDefault();
                    if (fieldNamesToValues != null)
                    {
                        // Combo values arrive as option text and are stored as their index in the
                        // custom list. For example, Medium in [Low, Medium, High] becomes "1", and
                        // text not in the list becomes "-1".
                        if (fieldMetaData.FieldDefinition.FieldType == ComboFieldType)
                        {
                            fixedFields.Add(new KeyValuePairDTO(fieldMetaData.FieldDefinition.DictionaryColumnName,
                                fieldMetaData.CustomList.ToList().IndexOf(fieldNamesToValues.Value).ToString()));
                        }
                        else
                        {
                            fixedFields.Add(new KeyValuePairDTO(fieldMetaData.FieldDefinition.DictionaryColumnName,
                                fieldNamesToValues.Value));
                        }
                    }
                }
                // The list replaces the caller's even when it is empty, so a non-null CustomFields
                // still makes Add and Update write a custom field record.
                entity.CustomFields = fixedFields;
            }
            return Save(entity);
        }

        /// <summary>
        /// Returns custom field values keyed by description, with combo indexes replaced by their text.
        /// </summary>
        /// <param name="customFields"></param>
        /// <returns></returns>
        public IDictionary<string, string> GetReadableCustomFields(IDictionary<string, string> customFields)
        {
            // Reverses the mapping done by Save(entity, isNewRFI): input is keyed by column name
            // and output by description, and the RCID key column is left out.
            var rfiCustomFields = new Dictionary<string, string>();
            foreach (var fieldMetaData in GetMetaDataForRFICustomFields())
            {
                var fieldDefinition = fieldMetaData.FieldDefinition;
                if (customFields.ContainsKey(fieldDefinition.DictionaryColumnName) && fieldDefinition.DictionaryColumnName != "RCID")
                {
                    string value;
                    // Convert.ToInt32 parses the stored index, so "2" with [Low, Medium, High]
                    // gives High. A non-numeric value throws FormatException.
                    if (fieldDefinition.FieldType == ComboFieldType)
                    {
                        // A stored index outside the custom list gives an empty value.
                        value = fieldMetaData.CustomList.ElementAtOrDefault(Convert.ToInt32(customFields[fieldDefinition.DictionaryColumnName])) ?? string.Empty;
                    }
                    else
                    {
                        value = customFields[fieldDefinition.DictionaryColumnName];
                    }
                    // Add throws ArgumentException if two included fields share a Description.
                    rfiCustomFields.Add(fieldDefinition.Description, value);
                }
            }
            return rfiCustomFields;
        }

        /// <summary>
        /// Saves the RFI.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public PJRFIFull Save(PJRFISave entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }
            // RNUM_Sort_Key is recomputed from Number on every save, so sorting follows the
            // current number.
            if (entity.PJRFI?.Number != null)
            {
                entity.PJRFI.RNUM_Sort_Key = _pjrfiNextNumberService.GetSortKey(entity.PJRFI.Number);
            }
            // Contact IDs are upper-cased before validation and before ManageDocumentContacts
            // compares them with stored IDs using case-sensitive equality.
            NormalizeEntityContactGuids(entity);
            _pjrfiFullServiceValidator.ValidateSave(entity);

            try
            {
                // Add or Update runs inside one transaction. An RFI_Index of 0 marks a new RFI;
                // the commit comes after the chosen method has returned.
                using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    var savedRFI = entity.PJRFI?.RFI_Index == 0 ? Add(entity) : Update(entity);
                    transaction.Commit();
                    return savedRFI;
                }
            }
            catch (DataConflictWithObjectException ex)
            {
                // A DataConflictWithObjectException is raised again as a ConcurrencyException with
                // the same message. Any other exception passes through unchanged.
                throw new ConcurrencyException(ex.Message);
            }
        }

        private PJRFIFull Add(PJRFISave entity)
        {
            // The index is taken from the PJ Document counter before anything is written, because
            // every document contact and the custom field key below are keyed by it.
            entity.PJRFI.RFI_Index = GenerateRFIIndex();
            // A stamp equal to DateTime.MinValue counts as not supplied, so the current local time
            // is used.
            if (entity.PJRFI.DateTimeStamp == DateTime.MinValue.Date)
            {
                entity.PJRFI.DateTimeStamp = DateTime.Now;
            }

            if (entity.CCContacts != null)
            {
                // CC_Field stores the contact names joined by commas with no spaces, e.g.
                // "Name1,Name2". AddCCContacts then records each contact with its sequence.
                entity.PJRFI.CC_Field = string.Join(",", entity.CCContacts.Select(x => x.ABContact.Contact_name).ToList());
                AddCCContacts(entity.CCContacts, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }
            if (entity.ToContact != null)
            {
                AddToContact(entity.ToContact, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }
            if (entity.ReceivedFromContact != null)
            {
                AddReceivedFromContact(entity.ReceivedFromContact, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }
            if (entity.SubmittedByContact != null)
            {
                AddSubmittedByContact(entity.SubmittedByContact, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }
            if (entity.AnsweredByContact != null)
            {
                AddAnsweredByContact(entity.AnsweredByContact, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }
            if (entity.ForwardedToContacts != null)
            {
                // Forward_Field is built the same way as CC_Field, from the forwarded contacts'
                // names.
                entity.PJRFI.Forward_Field = string.Join(",", entity.ForwardedToContacts.Select(x => x.ABContact.Contact_name).ToList());
                AddForwardedToContacts(entity.ForwardedToContacts, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }

            try
            {
                // The RFI row is added after its contacts. A ConstraintException from the
                // repository is reported as an RFI number that already exists for the job.
                _pjrfiRepository.Add(entity.PJRFI);
            }
            catch (ConstraintException)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.RFINumberAlreadyExistsForJob.ApplyCustomDescriptions(_sqlCustomDescriptionService), entity.PJRFI.Number));
            }

            // keep at the end, its using a different database
            if (entity.CustomFields != null)
            {
                // The schema is rebuilt from metadata and the supplied values, given the RCID key
                // and marked Added, so the repository is told to create a new record.
                var rfiCustomFields = GetCustomFieldSchema(entity.PJRFI.RFI_Index, entity.CustomFields);
                rfiCustomFields.PrimaryKey = new Dictionary<string, object>
                {
                    {"RCID", entity.PJRFI.RFI_Index}
                };
                rfiCustomFields.EditedState = EditedState.Added;
                _pjrfiCustomFieldsRepository.Set(rfiCustomFields);
            }

            // The RFI is read back through GetFullRFIEntity, so the caller receives contacts,
            // custom fields and lists as stored.
            return GetFullRFIEntity(entity.PJRFI.RFI_Index);
        }

        /// <summary>
        /// Requires a non-null contact and ABContact, and checks that the Contact_ID exists, before
        /// recording it as the AnsweredBy contact with sequence 1. AddReceivedFromContact,
        /// AddSubmittedByContact and AddToContact follow the same steps for their usages.
        /// </summary>
        private void AddAnsweredByContact(PJContact contact, double rfiIndex, double jobIndex)
        {
            if (contact == null)
            {
                throw new ArgumentNullException(nameof(contact));
            }
            if (contact.ABContact == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(contact.ABContact)), nameof(contact.ABContact));
            }
            if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, nameof(contact.ABContact)) + " " + contact.ABContact.Contact_ID);
            }
            AddDocumentContact(contact, ContactUsageAnsweredBy, rfiIndex, jobIndex, 1);
        }

        /// <summary>
        /// Records each CC contact with Display_Sequence 1, 2, 3 and so on in input order. A null
        /// ABContact or unknown Contact_ID throws at that contact, after the contacts before it
        /// have already been passed to AddDocumentContact.
        /// </summary>
        private void AddCCContacts(IEnumerable<PJContact> contacts, double rfiIndex, double jobIndex)
        {
            if (contacts == null)
            {
                throw new ArgumentNullException(nameof(contacts));
            }
            uint sequence = 1;
            foreach (var contact in contacts)
            {
                if (contact.ABContact == null)
                {
                    throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(contact.ABContact)), nameof(contact.ABContact));
                }
                if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, nameof(contact.ABContact)) + " " + contact.ABContact.Contact_ID);
                }
                AddDocumentContact(contact, ContactUsageCC, rfiIndex, jobIndex, sequence);
                sequence++;
            }
        }

        /// <summary>
        /// Replaces the contact's PJDocumentContact with a new record for this RFI, so the caller's
        /// object ends up holding the record sent to the repository. It then adds that record and
        /// registers the contact ID with the job through AddContactsToJob. Both Document_Index and
        /// RFI_Index receive the RFI index.
        /// </summary>
        private void AddDocumentContact(PJContact contact, short usage, double rfiIndex, double jobIndex, uint displaySequence)
        {
            contact.PJDocumentContact = new PJDocumentContact
            {
                Document_Index = rfiIndex,
                Contact_Usage = usage,
                Display_Sequence = displaySequence,
                Contact_ID = contact.ABContact.Contact_ID,
                Document_Type = DocumentTypeRFI,
                Job_Index = jobIndex,
                RFI_Index = rfiIndex,
            };
            _pjDocumentContactRepository.Add(contact.PJDocumentContact);
            _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO
            {
                ABContacts = new List<string> { contact.ABContact.Contact_ID },
                JobIndex = jobIndex,
            });
        }

        /// <summary>
        /// Same steps as AddCCContacts, using the ForwardedTo usage and its own sequence starting
        /// at 1.
        /// </summary>
        private void AddForwardedToContacts(IEnumerable<PJContact> contacts, double rfiIndex, double jobIndex)
        {
            if (contacts == null)
            {
                throw new ArgumentNullException(nameof(contacts));
            }
            uint sequence = 1;
            foreach (var contact in contacts)
            {
                if (contact.ABContact == null)
                {
                    throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(contact.ABContact)), nameof(contact.ABContact));
                }
                if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.DoesNotExist, nameof(contact.ABContact)) + " " + contact.ABContact.Contact_ID);
                }
                AddDocumentContact(contact, ContactUsageForwardedTo, rfiIndex, jobIndex, sequence);
                sequence++;
            }
        }

        private void AddReceivedFromContact(PJContact contact, double rfiIndex, double jobIndex)
        {
            if (contact == null)
            {
                throw new ArgumentNullException(nameof(contact));
            }
            if (contact.ABContact == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(contact.ABContact)), nameof(contact.ABContact));
            }
            if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.DoesNotExist, nameof(contact.ABContact)) + " " + contact.ABContact.Contact_ID);
            }
            AddDocumentContact(contact, ContactUsageReceivedFrom, rfiIndex, jobIndex, 1);
        }

        private void AddSubmittedByContact(PJContact contact, double rfiIndex, double jobIndex)
        {
            if (contact == null)
            {
                throw new ArgumentNullException(nameof(contact));
            }
            if (contact.ABContact == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(contact.ABContact)), nameof(contact.ABContact));
            }
            if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.DoesNotExist, nameof(contact.ABContact)) + " " + contact.ABContact.Contact_ID);
            }
            AddDocumentContact(contact, ContactUsageSubmittedBy, rfiIndex, jobIndex, 1);
        }

        private void AddToContact(PJContact contact, double rfiIndex, double jobIndex)
        {
            if (contact == null)
            {
                throw new ArgumentNullException(nameof(contact));
            }
            if (contact.ABContact == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(contact.ABContact)), nameof(contact.ABContact));
            }
            if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.DoesNotExist, nameof(contact.ABContact)) + " " + contact.ABContact.Contact_ID);
            }
            AddDocumentContact(contact, ContactUsageTo, rfiIndex, jobIndex, 1);
        }

        /// <summary>
        /// Turns an incoming value into the boxed type that matches the field's type name. Date,
        /// time, checkbox and text conversions use the current culture, while ConvertNumeric uses
        /// the invariant culture.
        /// </summary>
        private object ConvertValues(object item, string itemType, TsFieldMetaData fieldMetaData)
        {
            switch (itemType)
            {
                case "X_NUMERIC":
                    return ConvertNumeric(item, fieldMetaData.FieldDefinition);
                case "X_CHECKBOX":
                    return Convert.ToBoolean(item, CultureInfo.CurrentCulture);
                case "X_ALPHA":
                case "X_PHONE":
                    return Convert.ToString(item, CultureInfo.CurrentCulture);
                case "X_DATE":
                    return Convert.ToDateTime(item, CultureInfo.CurrentCulture);
                case "X_TIME":
                    // An elapsed time keeps only the time of day of the parsed value, so "01:30"
                    // gives a TimeSpan of 1 hour 30 minutes. Other times keep the full DateTime.
                    if (fieldMetaData.FieldDefinition.IsElapsedTimeValue)
                    {
                        return Convert.ToDateTime(item, CultureInfo.CurrentCulture).TimeOfDay;
                    }
                    return Convert.ToDateTime(item, CultureInfo.CurrentCulture);
                case "X_SOCSEC":
                    // Dashes are removed before parsing, so "12-34-56" is stored as the number
                    // 123456.
                    return Convert.ToUInt32(item.ToString().Replace("-", string.Empty), CultureInfo.CurrentCulture);
                case "X_COMBO":
                    return Convert.ToInt16(item, CultureInfo.CurrentCulture);
                // An unknown type name yields an empty string rather than an exception.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Chooses the CLR type from the field's layout. Any decimal digits give a double;
        /// otherwise IsSignedValue and NumberDataBytes pick an integer width, with 3 bytes held in
        /// a 4-byte type and other sizes falling back to double. A value outside the chosen range
        /// throws OverflowException, e.g. 200 in a signed 1-byte field.
        /// </summary>
        private object ConvertNumeric(object item, FieldDefinition fieldDefinition)
        {
            if (fieldDefinition.NumberDecimalDigits > 0)
            {
                return Convert.ToDouble(item, CultureInfo.InvariantCulture);
            }
            if (fieldDefinition.IsSignedValue)
            {
                switch (fieldDefinition.NumberDataBytes)
                {
                    case 1:
                        return Convert.ToSByte(item, CultureInfo.InvariantCulture);
                    case 2:
                        return Convert.ToInt16(item, CultureInfo.InvariantCulture);
                    case 3:
                    case 4:
                        return Convert.ToInt32(item, CultureInfo.InvariantCulture);
                    default:
                        return Convert.ToDouble(item, CultureInfo.InvariantCulture);
                }
            }
            else
            {
                switch (fieldDefinition.NumberDataBytes)
                {
                    case 1:
                        return Convert.ToByte(item, CultureInfo.InvariantCulture);
                    case 2:
                        return Convert.ToUInt16(item, CultureInfo.InvariantCulture);
                    case 3:
                    case 4:
                        return Convert.ToUInt32(item, CultureInfo.InvariantCulture);
                    default:
                        return Convert.ToDouble(item, CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// IncrementIndex advances the PJ Document counter and returns the updated key, whose
        /// LastIndex becomes the new RFI index.
        /// </summary>
        private double GenerateRFIIndex()
        {
            var key = new PJKeyFactoryKey { Name = "PJ Document", };
            var updatedNewKey = _pjKeyFactoryRepository.IncrementIndex(key);
            return updatedNewKey.LastIndex;
        }

        /// <summary>
        /// Compares the stored and the incoming contact for one role. A new contact only is added,
        /// a stored contact only is removed, a different Contact_ID is removed then re-added, and
        /// the same ID with a different Job_Index is updated. When both are null, or ID and job
        /// both match, nothing is written.
        /// </summary>
        private void ManageDocumentContacts(PJContact dbEntityContact, PJContact entityContact, short usage, double rfiIndex, double jobIndex)
        {
            if (entityContact != null && dbEntityContact == null)
            {
                // Add document contact
                AddDocumentContact(entityContact, usage, rfiIndex, jobIndex, 1);
            }
            else if (dbEntityContact != null && entityContact == null)
            {
                // Remove document contact
                RemoveDocumentContact(dbEntityContact);
            }
            else if (dbEntityContact != null && dbEntityContact.ABContact.Contact_ID != entityContact.ABContact.Contact_ID)
            {
                // Remove and re-add document contact
                RemoveDocumentContact(dbEntityContact);
                AddDocumentContact(entityContact, usage, rfiIndex, jobIndex, 1);
            }
            else if (dbEntityContact != null && dbEntityContact.ABContact.Contact_ID == entityContact.ABContact.Contact_ID && dbEntityContact.PJDocumentContact.Job_Index != entityContact.PJDocumentContact.Job_Index)
            {
                // Update document contact
                dbEntityContact.PJDocumentContact.Job_Index = jobIndex;
                // The new Job_Index is set on the stored record, and UpdateDocumentContact writes
                // it and registers the contact with the job again.
                UpdateDocumentContact(dbEntityContact, rfiIndex, jobIndex);
            }
        }

        /// <summary>
        /// Lists are rewritten as a whole: every stored contact for the role is removed and every
        /// incoming one is added with sequences 1 to n. An unchanged list therefore still yields
        /// fresh records.
        /// </summary>
        private void ManageDocumentContactsList(IEnumerable<PJContact> dbPJContacts, IEnumerable<PJContact> entityPJContacts, short usage, double rfiIndex, double jobIndex)
        {
            var dbContactCount = dbPJContacts?.Count() ?? 0;
            var entityContactCount = entityPJContacts?.Count() ?? 0;
            if (dbContactCount != 0)
            {
                dbPJContacts.ToList().ForEach(RemoveDocumentContact);
            }
            if (entityContactCount != 0)
            {
                uint sequence = 1;
                entityPJContacts.ToList().ForEach(item =>
                {
                    // sequence is captured by the lambda, so it advances across items: three
                    // contacts get 1, 2 and 3.
                    AddDocumentContact(item, usage, rfiIndex, jobIndex, sequence);
                    sequence++;
                });
            }
        }

        /// <summary>
        /// Upper-cases Contact_ID with the invariant culture and copies it into PJDocumentContact
        /// so both hold the same value. A contact with no ID is left as it is.
        /// </summary>
        private void NormalizeContactGuids(PJContact contact)
        {
            if (contact != null)
            {
                if (contact.ABContact?.Contact_ID != null)
                {
                    contact.ABContact.Contact_ID = contact.ABContact.Contact_ID.ToUpper(CultureInfo.InvariantCulture);
                    if (contact.PJDocumentContact != null)
                    {
                        contact.PJDocumentContact.Contact_ID = contact.ABContact.Contact_ID;
                    }
                }
            }
        }

        /// <summary>
        /// Covers the four single-contact roles and every item of both contact lists. Null lists
        /// are skipped.
        /// </summary>
        private void NormalizeEntityContactGuids(PJRFISave entity)
        {
            NormalizeContactGuids(entity.ReceivedFromContact);
            NormalizeContactGuids(entity.SubmittedByContact);
            NormalizeContactGuids(entity.ToContact);
            NormalizeContactGuids(entity.AnsweredByContact);

            if (entity.ForwardedToContacts != null)
            {
                foreach (var forwardedToContact in entity.ForwardedToContacts)
                {
                    NormalizeContactGuids(forwardedToContact);
                }
            }
            if (entity.CCContacts != null)
            {
                foreach (var iccContact in entity.CCContacts)
                {
                    NormalizeContactGuids(iccContact);
                }
            }
        }

        /// <summary>
        /// Each lookup returns a pair, with Item1 used as the list's default and Item2 as its
        /// entries.
        /// </summary>
        private void PopulateCustomLists(PJRFIFull entity)
        {
            // Urgency
            var urgencyValues = _sqlCustomDescriptionService.GetCustomListWithDefault(RFIUrgencyListKey);
            entity.Urgency = new TSCustomList
            {
                Default = urgencyValues.Item1,
                List = urgencyValues.Item2,
            };

            var statusValues = _sqlCustomDescriptionService.GetCustomListWithDefault(RFIStatusListKey);
            entity.Status = new TSCustomList
            {
                Default = statusValues.Item1,
                List = statusValues.Item2,
            };
        }

        /// <summary>
        /// Removes by the record's primary key. Both callers pass the stored contact from the old
        /// entity, whose PJDocumentContact came from the contact service.
        /// </summary>
        private void RemoveDocumentContact(PJContact contact)
        {
            _pjDocumentContactRepository.Remove(contact.PJDocumentContact.PrimaryKey);
        }

        /// <summary>
        /// Sets the same RCID key that Add builds inline. Update uses it before marking the record
        /// Modified.
        /// </summary>
        private void SetPrimaryKey(CustomFields customFields, double rfiIndex)
        {
            customFields.PrimaryKey = new Dictionary<string, object> { { "RCID", rfiIndex } };
        }

        private PJRFIFull Update(PJRFISave entity)
        {
            // The stored RFI is read first so that the contact reconciliation and the
            // blank-to-filled checks below can compare old and new values.
            var oldEntity = GetFullRFIEntity(entity.PJRFI.RFI_Index);

            // Keep job index so entity to contact mapping works
            double jobIndex = entity.PJRFI.Job_Index;

            // The four single-contact roles are reconciled one at a time against the stored
            // record, and then the two list roles are rewritten.
            ManageDocumentContacts(oldEntity.ToContact, entity.ToContact, ContactUsageTo, entity.PJRFI.RFI_Index, jobIndex);
            ManageDocumentContacts(oldEntity.AnsweredByContact, entity.AnsweredByContact, ContactUsageAnsweredBy, entity.PJRFI.RFI_Index, jobIndex);
            ManageDocumentContacts(oldEntity.SubmittedByContact, entity.SubmittedByContact, ContactUsageSubmittedBy, entity.PJRFI.RFI_Index, jobIndex);
            ManageDocumentContacts(oldEntity.ReceivedFromContact, entity.ReceivedFromContact, ContactUsageReceivedFrom, entity.PJRFI.RFI_Index, jobIndex);

            ManageDocumentContactsList(oldEntity.CCContacts, entity.CCContacts, ContactUsageCC, entity.PJRFI.RFI_Index, jobIndex);
            ManageDocumentContactsList(oldEntity.ForwardedToContacts, entity.ForwardedToContacts, ContactUsageForwardedTo, entity.PJRFI.RFI_Index, jobIndex);

            // CC_Field and Forward_Field are rebuilt only when the new list has entries. An empty
            // or null list leaves whatever value the incoming PJRFI already carries.
            if (entity.CCContacts != null && entity.CCContacts.Any())
            {
                entity.PJRFI.CC_Field = string.Join(",", entity.CCContacts.Select(x => x.ABContact.Contact_name).ToList());
            }
            if (entity.ForwardedToContacts != null && entity.ForwardedToContacts.Any())
            {
                entity.PJRFI.Forward_Field = string.Join(",", entity.ForwardedToContacts.Select(x => x.ABContact.Contact_name).ToList());
            }

            // Set impacts if the amount or time were empty before the update and are filled in now
            if (string.IsNullOrWhiteSpace(oldEntity.PJRFI.Amount) 
                && !string.IsNullOrWhiteSpace(entity.PJRFI.Amount))
            {
                // Impact flags are only set here, never cleared. For example, Amount going from
                // blank to "500" forces Cost_Impact to true even if the caller sent false.
                entity.PJRFI.Cost_Impact = true;
            }
            if (string.IsNullOrWhiteSpace(oldEntity.PJRFI.Time)
                && !string.IsNullOrWhiteSpace(entity.PJRFI.Time))
            {
                entity.PJRFI.Schedule_Impact = true;
            }

            try
            {
                // The RFI row is written after its contacts, with the same duplicate-number
                // handling as Add.
                _pjrfiRepository.Update(entity.PJRFI);
            }
            catch (ConstraintException)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.RFINumberAlreadyExistsForJob.ApplyCustomDescriptions(_sqlCustomDescriptionService), entity.PJRFI.Number));
            }

            // keep these at the end, its using a different database
            if (entity.CustomFields != null)
            {
                // The schema is rebuilt from the supplied values and marked Modified, so fields
                // the caller left out are saved as their defaults.
                var rfiCustomFields = GetCustomFieldSchema(entity.PJRFI.RFI_Index, entity.CustomFields);
                SetPrimaryKey(rfiCustomFields, entity.PJRFI.RFI_Index);
                rfiCustomFields.EditedState = EditedState.Modified;
                _pjrfiCustomFieldsRepository.Set(rfiCustomFields);
            }
            else
            {
                // A null CustomFields removes the stored custom field record for this RFI, whereas
                // Add simply writes none.
                _pjrfiCustomFieldsService.Remove(entity.PJRFI.RFI_Index);
            }

            // Returns the state as read back after the update.
            return GetFullRFIEntity(entity.PJRFI.RFI_Index);
        }

        /// <summary>
        /// Rewrites the job, RFI index and document type on the existing record in place, then
        /// registers the contact with the job, as AddDocumentContact does for new records.
        /// </summary>
        private void UpdateDocumentContact(PJContact contact, double rfiIndex, double jobIndex)
        {
            contact.PJDocumentContact.Job_Index = jobIndex;
            contact.PJDocumentContact.RFI_Index = rfiIndex;
            contact.PJDocumentContact.Document_Type = DocumentTypeRFI;
            _pjDocumentContactRepository.Update(contact.PJDocumentContact);
            _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO
            {
                ABContacts = new List<string> { contact.ABContact.Contact_ID },
                JobIndex = jobIndex,
            });
        }

        /// <summary>
        /// Assembles the full view from the stored row: the job by Job_Index, contacts split by
        /// Contact_Usage, custom fields, and the urgency and status lists.
        /// </summary>
        private PJRFIFull CreateRFIFull(PJRFI rfi)
        {
            var result = new PJRFIFull
            {
                PJRFI = rfi,
            };

            var pjjobKey = new PJJobKey { JobIndex = result.PJRFI.Job_Index };
            result.PJJob = _pjJobRepository.Get(pjjobKey);

            var contacts = _pjContactService.GetContactsForRFI(result.PJRFI.RFI_Index);
            if (contacts != null)
            {
                // Single roles take the first contact with their usage, so any further stored
                // contact for that role is not shown. CC and forwarded lists are lazy Where
                // queries over the fetched contacts. When the service returns null, every role
                // keeps its default.
                result.ToContact = contacts.FirstOrDefault(x => x.PJDocumentContact.Contact_Usage == ContactUsageTo);
                result.AnsweredByContact = contacts.FirstOrDefault(x => x.PJDocumentContact.Contact_Usage == ContactUsageAnsweredBy);
                result.ReceivedFromContact = contacts.FirstOrDefault(x => x.PJDocumentContact.Contact_Usage == ContactUsageReceivedFrom);
                result.SubmittedByContact = contacts.FirstOrDefault(x => x.PJDocumentContact.Contact_Usage == ContactUsageSubmittedBy);
                result.CCContacts = contacts.Where(x => x.PJDocumentContact.Contact_Usage == ContactUsageCC);
                result.ForwardedToContacts = contacts.Where(x => x.PJDocumentContact.Contact_Usage == ContactUsageForwardedTo);
            }

            // When nothing is stored, GetCustomFieldSchema falls back to a blank schema built from
            // metadata.
            result.CustomFields = GetCustomFieldSchema(result.PJRFI.RFI_Index);
            PopulateCustomLists(result);

            return result;
        }

        /// <summary>
        /// _pjrfiCustomFieldsRepository writes custom field records through Set, while
        /// _pjrfiCustomFieldsService reads and removes them.
        /// </summary>
        private readonly IABContactRepository _abContactRepository;
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJJobRepository _pjJobRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly ICustomFieldsRepository _pjrfiCustomFieldsRepository;
        private readonly IPJRFICustomFieldsService _pjrfiCustomFieldsService;
        private readonly IPJRFIFullServiceValidator _pjrfiFullServiceValidator;
        private readonly IPJRFINextNumberService _pjrfiNextNumberService;
        private readonly IPJRFIRepository _pjrfiRepository;
        private readonly IPJJCLGroupService _jclGroupService;
    }
}
