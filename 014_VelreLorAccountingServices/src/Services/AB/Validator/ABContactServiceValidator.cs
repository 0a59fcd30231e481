using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AcctgInfrastructure.Constants;
using VelreLor.AccountingServices.Interfaces.Service.AB.Validator;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Services.AB.Validator
{
	/// <summary>
	/// Provides all validation for the ABContact entity level.
	/// </summary>
	public class ABContactServiceValidator : IABContactServiceValidator
	{
        private readonly IABContactRepository _abContactRepository;
        private readonly IMasterSQLMetaDataService _metadataService;

		/// <summary>
        /// Create an instance of an ABContactServiceValidator.
        /// </summary>
        /// <param name="abContactRepository">An instance of an ABContact Repository.</param>
        /// <param name="metadataService">Instance of a MasterSQLDataService.</param>
        public ABContactServiceValidator(IABContactRepository abContactRepository, IMasterSQLMetaDataService metadataService)
        {
            // Both dependencies are checked in the constructor, so every method can use them
            // without a null test.
            if (abContactRepository == null)
                throw new ArgumentNullException("abContactRepository");
            _abContactRepository = abContactRepository;

            if (metadataService == null)
                throw new ArgumentNullException("metadataService");
            _metadataService = metadataService;

        }

		/// <summary>
		/// Checks for existance of the key of an ABContact.
        /// Will give a grammarized property name if there is not a proper property name given.
		/// </summary>
		/// <param name="key">The corresponding entity to the enum.</param>
        /// <param name="propertyName">This will name the property name for whatever scenario you need.</param>
		/// <returns>string collection of errors.</returns>
        public IEnumerable<string> Exists(ABContactKey key, string propertyName)
        {
            // Each check returns early after the first failure, so the list holds at most one
            // message.
            var errorMessageList = new List<string>();

            if (key == null)
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "ABContactKey"));
                return errorMessageList;
            }

            // An empty or null Contact_ID is rejected before the repository is queried, so no
            // lookup runs for a blank key.
            if (string.IsNullOrEmpty(key.Contact_ID))
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidKey, "ABContact"));
                return errorMessageList;
            }

            // A null from Get is treated as "not found". A null propertyName falls back to
            // "Contact_ID" in the message.
            if (_abContactRepository.Get(key) == null)
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, propertyName ?? "Contact_ID"));
            }

            return errorMessageList;
        }

        /// <summary>
        /// Given the ABContact entity level check for existance of the key, defers to Exists with a specific property name.
        /// </summary>
        /// <param name="key">The entity level.</param>
        /// <returns>string collection of errors.</returns>
        public IEnumerable<string> Exists(ABContactKey key)
        {
            // This passes "Contact_ID" explicitly, so messages match the overload's null fallback.
            return this.Exists(key, "Contact_ID");
        }

        /// <summary>
        /// Given the ABContactKey checks for existance of the key and checks for the proper ABContactType enumeration of Company, defers to ExistsAndIsCompanyContact with a specific property name.
        /// </summary>
        /// <param name="key">The key of the ABContact</param>
        /// <returns>string collection of errors.</returns>
        public IEnumerable<string> ExistsAndIsCompanyContact(ABContactKey key)
        {
            return this.ExistsAndIsCompanyContact(key, "Contact_ID");
        }

        /// <summary>
        /// Given the ABContactKey checks for existance of the key and checks for the proper ABContactType enumeration of Person, defers to ExistsAndIsPersonContact with a specific property name.
        /// </summary>
        /// <param name="key">The key of the ABContact</param>
        /// <returns>string collection of errors.</returns>
        public IEnumerable<string> ExistsAndIsPersonContact(ABContactKey key)
        {
            return this.ExistsAndIsPersonContact(key, "Contact_ID");
        }

		/// <summary>
		/// Given the ABConstants.ContactTypeEnum enumeration for Company checks for existance of the key and the proper ABContactType enumeration in the DB.
        /// Will give a grammarized property name if there is not a proper property name given.
		/// </summary>
		/// <param name="key">Property pertaining to the ELNETIA's ID of a entity level.</param>
        /// <param name="propertyName">This will name the property name for whatever scenario you need.</param>
		/// <returns>string collection of errors.</returns>
        public IEnumerable<string> ExistsAndIsCompanyContact(ABContactKey key, string propertyName)
        {
            // Same order as Exists: null key, then blank ID, then lookup. This method adds a type
            // check after the lookup.
            var errorMessageList = new List<string>();

            if (key == null)
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "ABContactKey"));
                return errorMessageList;
            }

            if (string.IsNullOrEmpty(key.Contact_ID))
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidKey, "ABContact"));
                return errorMessageList;
            }

            // The record is fetched once and reused for the type check, rather than calling Exists
            // and then Get.
            var abContact = _abContactRepository.Get(key);
            if (abContact == null)
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, propertyName ?? "Contact_ID"));
            }

            else if (!abContact.Type.Equals((short)ABConstants.ContactTypeEnum.Company))
            {
                // Type is a short column, so the enum is cast to short before Equals. Comparing a
                // boxed enum would never match.
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ABContactTypeMatchFailure, propertyName ?? "Contact_ID", "Company"));
            }
            return errorMessageList;
        }
		/// <summary>
		/// Given the ABConstants.ContactTypeEnum enumeration for Person checks for existance of the key and the proper ABContactType enumeration in the DB.
        /// Will give a grammarized property name if there is not a proper property name given.
		/// </summary>
		/// <param name="key">Property pertaining to the ELNETIA's ID of a entity level.</param>
        /// <param name="propertyName">This will name the property name for whatever scenario you need.</param>
		/// <returns>string collection of errors.</returns>
        public IEnumerable<string> ExistsAndIsPersonContact(ABContactKey key, string propertyName)
        {
            // Mirrors ExistsAndIsCompanyContact but expects Person. The type test is guarded by a
            // separate null check instead of else-if, with the same outcome.
            var errorMessageList = new List<string>();

            if (key == null)
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "ABContactKey"));
                return errorMessageList;
            }

            if (string.IsNullOrEmpty(key.Contact_ID))
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidKey, "ABContact"));
                return errorMessageList;
            }

            var abContact = _abContactRepository.Get(key);
            if (abContact == null)
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, propertyName ?? "Contact_ID"));
            }

            // This runs only when the record was found, so a missing contact yields exactly one
            // message, not two.
            if (abContact != null && !abContact.Type.Equals((short)ABConstants.ContactTypeEnum.Person))
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ABContactTypeMatchFailure, propertyName ?? "Contact_ID", "Person"));
            }
            return errorMessageList;
        }

        /// <summary>
        /// Validator will determine if the all entities are valid, and fulfills fishing obligations of metadata.
        /// </summary>
        /// <param name="entity">Contact Entity.</param>
        /// <param name="contactType">The corresponsing enum of the entity.</param>
        /// <returns>Returns boolean for IsAdd condition logic.</returns>
        public bool ValidateSave(ABContactFull entity, ABConstants.ContactTypeEnum contactType)
        {
            // Errors are collected and then thrown together as one ValidationException. The
            // returned bool only signals whether this is an add.
            var errorMessageList = new List<string>();
            if (entity == null)
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture,
                                                   ValidationMessages.NullInvalid,
                                                   "ABContactFull"));

                throw new ValidationException(string.Empty, string.Empty, errorMessageList);
            }

            // An entity with no ABContact or a blank Contact_ID counts as an add. Any other entity
            // is treated as an update of an existing contact.
            var isAdd = string.IsNullOrEmpty(entity.ABContact?.Contact_ID);
            if (!isAdd && entity.ABContact == null)
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture,
                                                   ValidationMessages.NullInvalid,
                                                   "ABContactFull ABContact"));
            }
            else if (contactType != ABConstants.ContactTypeEnum.Company && contactType != ABConstants.ContactTypeEnum.Person)
            {
                var realCompType = ((ABConstants.ContactTypeEnum)entity.ABContact.Type);
                var errorMessageValue = string.Format(CultureInfo.InvariantCulture, "contact type of {0}", realCompType);
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture,
                                                   ValidationMessages.InvalidGeneric,
                                                   errorMessageValue,
                                                   "contactType"));
            }
            else if (entity.ABContact != null && entity.ABContact.Type != (short)contactType)
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture,
                                                   ValidationMessages.ABContactTypeMatchFailure,
                                                   "Contact_ID",
                                                   contactType.ToString()));
            }
            else if (entity.ABCompany == null && contactType == ABConstants.ContactTypeEnum.Company)
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture,
                                                   ValidationMessages.NullInvalid,
                                                   "ABContactFull ABCompany"));
            }
            else if (entity.ABPerson == null && contactType == ABConstants.ContactTypeEnum.Person)
            {
                errorMessageList.Add(string.Format(CultureInfo.InvariantCulture,
                                                   ValidationMessages.NullInvalid,
                                                   "ABContactFull ABPerson"));
            }
            else if (entity.ABPerson != null && contactType == ABConstants.ContactTypeEnum.Person)
            {
                // A person may carry at most one address, and every address must be
                // PersonBusiness. Each address of another type adds its own message.
                if (entity.ABCompanyPersonAddress != null)
                {
                    if (entity.ABCompanyPersonAddress.Count() > 1)
                    {
                        errorMessageList.Add("Person address book entries may only have 1 address.");
                    }
                    errorMessageList.AddRange(
                        entity.ABCompanyPersonAddress.Where(
                            companyPersonAddress => companyPersonAddress.Address_Type != (short)ABConstants.AddressType.PersonBusiness)
                            .Select(
                                companyPersonAddress =>
                                string.Format("Person addresses must be of type {0}.", (int)ABConstants.AddressType.PersonBusiness)));
                }
                // Required-field rules come from the AB_Person metadata group, so whether
                // Person_Name or Send_Via is required depends on that configuration.
                var metaData = _metadataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.AB_Person);

                // Verify both mandatory and works with metadata fishing situation
                // Handling Field "Person Name"
                var personNameMetaDataSelector = metaData["Person_Name"];
                // A field missing from metadata, or with no RequiredField value, is not enforced
                // at all.
                if (personNameMetaDataSelector != null)
                {
                    if (personNameMetaDataSelector.RequiredField.HasValue)
                    {
                        if (personNameMetaDataSelector.RequiredField.Value && string.IsNullOrWhiteSpace(entity.ABPerson.Person_Name))
                        {
                            errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.RequiredField, "Person Name"));
                        }
                    }
                }

                var sendViaMetaDataSelector = metaData["Send_Via"];
                if (sendViaMetaDataSelector != null)
                {
                    if (sendViaMetaDataSelector.RequiredField.HasValue)
                    {
                        // Send_Via is a 1-based index into the metadata custom list. With 3 list
                        // entries, only values 1 to 3 pass; 0 or 4 fail.
                        if (sendViaMetaDataSelector.RequiredField.Value && (entity.ABPerson.Send_Via < 1 ||
                        entity.ABPerson.Send_Via > sendViaMetaDataSelector.CustomList.List.Count()))
                        {
                            errorMessageList.Add(ValidationMessages.ABPersonInvalidSendViaField);
                        }
                    }
                }
            }
            else if (entity.ABCompany != null && contactType == ABConstants.ContactTypeEnum.Company)
            {
                // Each linked contact ID that is filled in but not found adds true. One true makes
                // the whole save fail with a single shared message.
                var contactBoolList = new List<bool>();
                // Blank linked IDs are skipped, so these links are optional.
                if (!string.IsNullOrEmpty(entity.ABCompany.Primary_Contact_ID))
                {
                    contactBoolList.Add(!this.ABContactExists(entity.ABCompany.Primary_Contact_ID));
                }
                if (!string.IsNullOrEmpty(entity.ABCompany.AP_Contact_ID))
                {
                    contactBoolList.Add(!this.ABContactExists(entity.ABCompany.AP_Contact_ID));
                }
                if (!string.IsNullOrEmpty(entity.ABCompany.Estimating_Contact_ID))
                {
                    contactBoolList.Add(!this.ABContactExists(entity.ABCompany.Estimating_Contact_ID));
                }
                if (!string.IsNullOrEmpty(entity.ABCompany.Billing_Contact_ID))
                {
                    contactBoolList.Add(!this.ABContactExists(entity.ABCompany.Billing_Contact_ID));
                }

                if (contactBoolList.Contains(true))
                {
                    errorMessageList.Add("Contact IDs for saving ABCompany must be valid and existing.");
                }

                // Verify both mandatory and works with metadata fishing situation
                // Handling Field "Comapny Name"
                var metadata = _metadataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.AB_Company);
                var companyNameMetaDataSelector = metadata["Company_Name"];
                if (companyNameMetaDataSelector != null)
                {
                    if (companyNameMetaDataSelector.RequiredField.HasValue)
                    {
                        if (companyNameMetaDataSelector.RequiredField.Value && string.IsNullOrWhiteSpace(entity.ABCompany.Company_Name))
                        {
                            errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.RequiredField, "Company Name"));
                        }
                    }
                }

                var sendViaMetaDataSelector = metadata["Send_Via"];
                if (sendViaMetaDataSelector != null)
                {
                    if (sendViaMetaDataSelector.RequiredField.HasValue)
                    {
                        if (sendViaMetaDataSelector.RequiredField.Value)
                        {
                            // Same 1-based range as the person Send_Via check, measured against
                            // the company custom list.
                            if (entity.ABCompany.Send_Via < 1 ||
                                entity.ABCompany.Send_Via > sendViaMetaDataSelector.CustomList.List.Count())
                            {
                                errorMessageList.Add(ValidationMessages.ABCompanyInvalidSendViaField);
                            }
                        }
                    }
                }
            }

            // ID matching runs only when every earlier check passed, so ABCompany or ABPerson is
            // known to be non-null for the chosen type.
            if (!errorMessageList.Any())
            {
                // On an add the expected ID is empty, so the child entity, addresses and trades
                // must also have empty or null Contact_IDs to match.
                string contactId = isAdd ? string.Empty : entity.ABContact.Contact_ID;
                string abEntityContactId = contactType == ABConstants.ContactTypeEnum.Company
                    ? entity.ABCompany.Contact_ID
                    : entity.ABPerson.Contact_ID;
                if (!this.ContactIDsMatch(
                        contactId, abEntityContactId, entity.ABCompanyPersonAddress, entity.ABCompanyTradeList))
                {
                    errorMessageList.Add("Contact IDs for saving all address book entities must match.");
                }
            }

            // All collected messages are thrown together. Nothing is returned unless the list is
            // empty.
            if (errorMessageList.Any())
                throw new ValidationException(string.Empty, string.Empty, errorMessageList);
            return isAdd;
        }

        /// <summary>
        /// Check to assure all entites within the candidate match the proper form before attempting save.
        /// </summary>
        /// <exception cref="ValidationException"/>
        /// <exception cref="ArgumentNullException"/>
        /// <param name="entity">The ABContactFull entity.</param>
        public void ValidateCompany(ABContactFull entity)
        {
            // Each rule below throws at the first failure, so only one message is ever reported.
            var errorList = new List<string>();
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            
            // Sort_As is required for a company whatever the metadata says.
            if (string.IsNullOrWhiteSpace(entity.ABCompany.Sort_As))
            {
                errorList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.RequiredField, "Sort As"));

                throw new ValidationException(string.Empty, string.Empty, errorList);
            }

            // A null address list is allowed, and the address rules are skipped.
            if (entity.ABCompanyPersonAddress == null)
            {
                return;
            }

            // The list is materialized once, so the count, grouping and loop read the same items.
            var personAddressList = entity.ABCompanyPersonAddress.ToList();
            // At most 4 company addresses, because each type may appear once and PersonBusiness is
            // excluded from the allowed 1 to 5.
            if (personAddressList.Count > 4)
            {
                errorList.Add("There cannot be more than 4 addresses per Company.");
                throw new ValidationException(string.Empty, string.Empty, errorList);
            }

            // Two addresses with the same Address_Type are rejected, whatever their other fields.
            if (personAddressList.GroupBy(t => t.Address_Type).Where(d => d.Count() > 1).Select(d => d.Key).Any())
            {
                errorList.Add("Company address list cannot contain duplicate address types.");
                throw new ValidationException(string.Empty, string.Empty, errorList);
            }

            foreach (var personAddress in personAddressList)
            {
                // PersonBusiness is tested first, so it gets its own message even though it may
                // lie inside the numeric range checked next.
                if (personAddress.Address_Type == (short)ABConstants.AddressType.PersonBusiness)
                {
                    errorList.Add(string.Format("Type {0} ({1}) is an invalid Address Type for Company record.", 
                        (short)ABConstants.AddressType.PersonBusiness, 
                        ABConstants.AddressType.PersonBusiness.ToString()));
                    throw new ValidationException(string.Empty, string.Empty, errorList);
                }

                // Accepted Address_Type values are 1 through 5 inclusive. For example, 0 or 6 is
                // rejected.
                if (personAddress.Address_Type < 1 || personAddress.Address_Type > 5)
                {
                    errorList.Add(personAddress.Address_Type.ToString(CultureInfo.InvariantCulture) +
                        string.Format(" is an invalid AddressType value. AddressType must be between {0} and {1}", 1, 5));
                    throw new ValidationException(string.Empty, string.Empty, errorList);
                }
            }
        }

        /// <summary>
        /// This will be utilized in case a change in logic must be developed for add vs save.
        /// </summary>
        /// <param name="entity">The Contact entity.</param>
        /// <param name="contactType">The contactType based off of an enumeration.</param>
        public void ValidateAdd(ABContactFull entity, ABConstants.ContactTypeEnum contactType)
        {
            // Add uses exactly the save rules, so its outcome is whatever ValidateSave decides.
            ValidateSave(entity, contactType);
        }

        /// <summary>
        /// Checks for whether an ABContact entity exists or provides that revealing Validation failure.
        /// </summary>
        /// <param name="key">The key of the ABContact</param>
        public void ABContactExists(ABContactKey key)
        {
            // A null key throws ArgumentNullException, unlike the Exists methods, which return a
            // message instead.
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            var abContactService = this._abContactRepository;
            List<string> errorMessages = new List<string>();
            
            Guid dirtyGuidTest;
            // Contact_ID must parse as a Guid before the repository is asked. A null or non-Guid
            // ID is reported as invalid, not as missing.
            if (!Guid.TryParse(key.Contact_ID, out dirtyGuidTest))
            {
                errorMessages.Add(string.Format(CultureInfo.InvariantCulture,
                                                ValidationMessages.InvalidGeneric,
                                                "ABContactKey Contact_ID " + key.Contact_ID));
            
            }
            else if (!abContactService.Exists(key))
            {
                errorMessages.Add(string.Format(CultureInfo.InvariantCulture,
                                                ValidationMessages.DoesNotExist,
                                                "ABContactKey Contact_ID " + key.Contact_ID));
            }

            // This throws on failure and returns normally when the contact exists.
            if (errorMessages.Any())
            {
                throw new ValidationException(string.Empty, string.Empty, errorMessages);
            }
        }

        /// <summary>
        /// Checks for whether an ABContact entity exists yields Boolean state.
        /// </summary>
        /// <param name="contactId">The key of the ABContact</param>
        public bool ABContactExists(string contactId)
        {
            var abContactService = this._abContactRepository;
            Guid dirtyGuidTest;
            // A non-Guid or null ID returns false without querying the repository.
            if (!Guid.TryParse(contactId, out dirtyGuidTest))
            {
                return false;
            }

            return abContactService.Exists(contactId);
        }
        /// <summary>
        /// Checks to verify whether an ABContact can be added or will produce a validation fail showing a failed proposition expository.
        /// </summary>
        /// <param name="key">Property pertaining to the ELNETIA's ID of a entity level.</param>
        public void ValidateGet(ABContactKey key)
        {
            // Get validation is only the key-format and existence check.
            this.ABContactExists(key);
        }

        /// <summary>
        /// Runs the full save validation first, which throws on its own errors, then checks that
        /// the stored record exists and that its timestamp is unchanged.
        /// </summary>
        public void ValidateUpdate(ABContactFull entity, ABConstants.ContactTypeEnum contactType)
        {
            this.ValidateSave(entity, contactType);
            var errorList = new List<string>();
            if (entity == null)
            {
                errorList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "ABContactFull"));
            }
            else if (entity.ABContact == null)
            {
                errorList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "ABContact"));
            }
            else
            {
                if (entity.ABContact.Type == (short)ABConstants.ContactTypeEnum.Company)
                {
                    errorList.AddRange(this.ExistsAndIsCompanyContact(entity.ABContact.PrimaryKey));
                }
                else if (entity.ABContact.Type == (short)ABConstants.ContactTypeEnum.Person)
                {
                    errorList.AddRange(this.ExistsAndIsPersonContact(entity.ABContact.PrimaryKey));
                }
                // The stored row is read again so its DateTimeStamp can be compared with the one
                // the caller loaded.
                var originalAbContact = _abContactRepository.Get(entity.ABContact.PrimaryKey);

                // Any difference in timestamp means the record was changed after it was read, and
                // the update fails.
                if (originalAbContact != null && !IsEntityConcurrent(entity.ABContact.DateTimeStamp, originalAbContact.DateTimeStamp))
                {
                    errorList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyGeneric, "ABContact"));
                }
            }

            if (errorList.Any())
                throw new ValidationException(string.Empty, string.Empty, errorList);
        }
        
        /// <summary>
        /// For Save Method assure entity is not concurrent.
        /// </summary>
        /// <param name="dbDateTime">DateTime from the DB.</param>
        /// <param name="entityDateTime">DateTime from a per-save entity.</param>
        /// <returns>Boolean that the entity is not concurrent.</returns>
        private bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime)
        {
            // This compares exact DateTime values, ticks included. A value that lost precision
            // along the way counts as changed.
            return dbDateTime.Equals(entityDateTime);
        }

        /// <summary>
        /// Determine if contactId match with the full entity ContactIds.
        /// </summary>
        /// <param name="contactId">The contactId for the target to check against.</param>
        /// <param name="entityContactId">The contactId of the target entity for comparison.</param>
        /// <param name="addressList">The list of addresses.</param>
        /// <param name="tradeList">The list of trades.</param>
        /// <returns>A boolean for whether the basic four ABContact Ids match.  If there is NO address List or Trade List given will still return true.</returns>
        private bool ContactIDsMatch(
            string contactId,
            string entityContactId,
            IEnumerable<ABCompanyPersonAddress> addressList,
            IEnumerable<ABCompanyTrade> tradeList)
        {
            // The comparison ignores case, so Guid strings that differ only in letter case still
            // match. A null address or trade list counts as matching.
            return string.Equals(contactId, entityContactId ?? string.Empty, StringComparison.OrdinalIgnoreCase)
                   && (addressList == null
                       || addressList.All(
                           address => string.Equals(contactId, address.Contact_ID ?? string.Empty, StringComparison.OrdinalIgnoreCase)))
                   && (tradeList == null
                       || tradeList.All(
                           trade =>
                           string.Equals(contactId, trade.Company_Contact_ID ?? string.Empty, StringComparison.OrdinalIgnoreCase)));
        }
    }
}
