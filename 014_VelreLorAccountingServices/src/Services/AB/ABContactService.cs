/*
 * Creates, changes and reads address-book contacts, where one contact is either a company or a
 * person spread over contact, company, person, address, trade and group-member repositories.
 * SaveCompany and SavePerson ask the validator whether the entity is new, then Add or Update queue
 * every changed row in an EntityContainer through UpdateOrAddCompany or UpdateOrAddPerson. The
 * queued rows are written in one Save call on a unit of work built on first use, and the stored
 * result is read back through Get. AddCompany is a separate path that writes to each repository
 * directly, outside the unit of work.
 */
namespace VelreLor.AccountingServices.Services.AB
{
    using Unity;
    using VelreLor.AccountingCore;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingServices.Interfaces.Service.AB;
    using VelreLor.AccountingServices.Interfaces.Service.AB.Validator;
    using VelreLor.AcctgInfrastructure.Constants;
    using VelreLor.AcctgInfrastructure.Repositories;
    using Sage.Data.ELNETIA;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static VelreLor.AcctgInfrastructure.Constants.ABConstants;

    public class ABContactService : IABContactService
    {
        /// <summary>
        /// Each repository and service is resolved once in the constructor, and the same instances
        /// are later registered with the unit of work, so its Save writes through them.
        /// </summary>
        private readonly IABCompanyPersonAddressRepository _abCompanyPersonAddressRepository;
        private readonly IABCompanyRepository _abCompanyRepository;
        private readonly IABCompanyTradeRepository _abCompanyTradeRepository;
        private readonly IABContactRepository _abContactRepository;
        private readonly IABPersonRepository _abPersonRepository;
        private readonly IABGroupMemberRepository _abGroupMemberRepository;
        private readonly IABNameVerificationService _nameVerificationService;
        private readonly IABContactServiceValidator _abContactServiceValidator;

        /// <summary>
        /// Stays null until the UnitOfWork property first runs, which happens on the first Add or
        /// Update; after that it is reused for the life of this service.
        /// </summary>
        private IRepositoryUnitOfWork _unitOfWork;
        /// <summary>
        /// Filled from the session by DataFolderPath on first read and cached afterwards.
        /// </summary>
        private string _dataFolderPath;

        public ABContactService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            _abContactRepository = container.Resolve<IABContactRepository>();
            _abPersonRepository = container.Resolve<IABPersonRepository>();
            _abCompanyPersonAddressRepository = container.Resolve<IABCompanyPersonAddressRepository>();
            _nameVerificationService = container.Resolve<IABNameVerificationService>();
            _abCompanyRepository = container.Resolve<IABCompanyRepository>();
            _abCompanyTradeRepository = container.Resolve<IABCompanyTradeRepository>();
            _abGroupMemberRepository = container.Resolve<IABGroupMemberRepository>();
            _abContactServiceValidator = container.Resolve<IABContactServiceValidator>();
        }

        private string DataFolderPath
        {
            get
            {
                // An empty string counts as unset, so the session is asked again on every read
                // until it returns a non-empty folder.
                if (string.IsNullOrEmpty(_dataFolderPath))
                {
                    ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
                    _dataFolderPath = session.CompanyDataFolder;
                }

                return _dataFolderPath;
            }
        }

        private IRepositoryUnitOfWork UnitOfWork
        {
            get
            {
                // The unit of work is rooted at the company data folder, so a session must be
                // available the first time it is built; the six registered repositories are the
                // ones whose rows Add and Update queue.
                if (_unitOfWork == null)
                {
                    _unitOfWork = new RepositoryUnitOfWork(this.DataFolderPath);
                    _unitOfWork.RegisterRepository(_abCompanyRepository);
                    _unitOfWork.RegisterRepository(_abPersonRepository);
                    _unitOfWork.RegisterRepository(_abContactRepository);
                    _unitOfWork.RegisterRepository(_abCompanyPersonAddressRepository);
                    _unitOfWork.RegisterRepository(_abGroupMemberRepository);
                    _unitOfWork.RegisterRepository(_abCompanyTradeRepository);
                }

                return _unitOfWork;
            }
        }

        /// <summary>
        /// Writes each row with its own repository Add call rather than queuing them, so it does
        /// not use the unit of work, the validator or the EntityContainer that SaveCompany uses.
        /// </summary>
        public void AddCompany(ABContactFull entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            //Before adding Company name to database ensure name is not duplicate.
            if (_nameVerificationService.CheckNameForDuplicate(entity.ABContact.Contact_name))
            {
                // A duplicate name stops the add before anything is written; the exception's
                // parameter name is the duplicate contact name itself.
                throw new ArgumentOutOfRangeException(entity.ABContact.Contact_name);
            }

            // The contact is always stored as a company, whatever type the caller set.
            entity.ABContact.Type = (short)ContactTypeEnum.ABContactTypeEnumCompany;
            _abContactRepository.Add(entity.ABContact);

            // Refetch abcontact due to a caching issue in the base object.
            ABContact abContact = _abContactRepository.GetContactByName(entity.ABContact.Contact_name);
            // The company, address and trades are written only when the refetched row has the same
            // name; otherwise only the contact row has been added.
            if (abContact.Contact_name == entity.ABContact.Contact_name)
            {
                entity.ABContact = abContact;

                // The ID is taken from the refetched row, so the company row is keyed to the
                // contact just stored.
                entity.ABCompany.Contact_ID = abContact.Contact_ID;
                _abCompanyRepository.Add(entity.ABCompany);

                // Only the first address is stored; any further addresses in the collection are
                // ignored.
                if (entity.ABCompanyPersonAddress != null && entity.ABCompanyPersonAddress.Count() > 0)
                {
                    entity.ABCompanyPersonAddress.ToList()[0].Contact_ID = abContact.Contact_ID;
                    _abCompanyPersonAddressRepository.Add(entity.ABCompanyPersonAddress.ToList()[0]);
                }

                if (entity.ABCompanyTradeList != null)
                {
                    foreach (ABCompanyTrade item in entity.ABCompanyTradeList)
                    {
                        // Each trade is keyed to the company by the stored contact's ID before it
                        // is added.
                        item.Company_Contact_ID = entity.ABContact.Contact_ID;
                        _abCompanyTradeRepository.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// The validator decides between add and update; company-specific validation then runs for
        /// both paths before the branch.
        /// </summary>
        public ABContactFull SaveCompany(ABContactFull entity) 
        {
            bool isAdd = _abContactServiceValidator.ValidateSave(entity, ABConstants.ContactTypeEnum.ABContactTypeEnumCompany);

            _abContactServiceValidator.ValidateCompany(entity);

            if (isAdd)
            {
                return Add(entity, ABConstants.ContactTypeEnum.ABContactTypeEnumCompany);
            }

            return Update(entity, ABConstants.ContactTypeEnum.ABContactTypeEnumCompany);
        }

        /// <summary>
        /// Same flow as SaveCompany, but without a person-specific validation step before the
        /// branch.
        /// </summary>
        public ABContactFull SavePerson(ABContactFull entity)
        {
            bool isAdd = _abContactServiceValidator.ValidateSave(entity, ABConstants.ContactTypeEnum.ABContactTypeEnumPerson);

            if (isAdd)
            {
                return Add(entity, ABConstants.ContactTypeEnum.ABContactTypeEnumPerson);
            }

            return Update(entity, ABConstants.ContactTypeEnum.ABContactTypeEnumPerson);
        }

        /// <summary>
        /// Gets an AB contact full object associated with the ID of the row in the ABContact table (CONTACT_ID).
        /// </summary>
        /// <param name="contact_id">CONTACT_ID associated with row in the ABContact table.</param>
        /// <returns>Resulting ABContactFull object.</returns>
        public ABContactFull Get(string contact_id)
        {
            // Wraps the string ID in a key so that validation and lookup go through the key
            // overload.
            return Get(new ABContactKey() { Contact_ID = contact_id });
        }

        /// <summary>
        /// If no contact row matches, CreateABContactFullFromContact returns null, so the caller
        /// receives null rather than an exception.
        /// </summary>
        public ABContactFull Get(ABContactKey key)
        {
            _abContactServiceValidator.ValidateGet(key);

            ABContact abContact = _abContactRepository.Get(key);

            return CreateABContactFullFromContact(abContact);
        }

        /// <summary>
        /// Adds or updates the ELNETIA Company tables with the supplied data. Supplied new company or person ID is used, so make sure the 
        /// GUID is the same between tables.
        /// </summary>
        /// <param name="associatedCompany">Associated "ABCompany" (company record attached to contact).</param>
        /// <param name="tradeList">Optional (nullable) list of company trades.</param>
        /// <param name="personList">Optional (nullable) list of person contacts associated with this company.</param>
        /// <param name="contactType">Contact type indicator (1 is company, 2 is person).</param>
        /// <param name="addressList">Optional (nullable) list of addresses (as "ABCompanyPersonAddress").</param>
        /// <param name="abCompanyID">Supplied GUID (must be same between all company related tables). ABContact_ID and ABCompany Contact_ID</param>
        private void UpdateOrAddCompany(ABCompany associatedCompany, IList<ABCompanyTrade> tradeList, IList<ABPerson> personList, short contactType, List<ABCompanyPersonAddress> addressList, Guid abCompanyID, 
            ref EntityContainer entities)
        {
            // Fill in required company fields
            associatedCompany.Contact_ID = abCompanyID.ToString().ToUpperInvariant();

            // Update existing ABCompany table data if applicable
            ABCompany companyCheck = _abCompanyRepository.Get(abCompanyID.ToString());
            // Add or update is chosen by whether a company row already exists under the supplied
            // GUID.
            bool isAdd = false;
            if (companyCheck == null)
            {
                isAdd = true;
                // With no stored row, the caller's object itself becomes the row to add, so the
                // four copies below copy its fields onto itself.
                companyCheck = associatedCompany;
            }

            // On update only name, fax, phone and email come from the caller; every other stored
            // company field keeps its stored value.
            companyCheck.Company_Name = associatedCompany.Company_Name;
            companyCheck.Primary_Fax = associatedCompany.Primary_Fax;
            companyCheck.Primary_Phone = associatedCompany.Primary_Phone;
            companyCheck.Email_Address = associatedCompany.Email_Address;

            // The row is only queued in the container; nothing is written until the caller saves
            // the container's entities.
            if (isAdd) { entities.AddEntity(companyCheck, _abCompanyRepository); } else { entities.UpdateEntity(companyCheck, _abCompanyRepository); }

            // Fill in required ABContact fields
            var contactCheck = _abContactRepository.Get(abCompanyID.ToString().ToUpperInvariant());
            // A new contact row is created with the given type and marked active; an existing one
            // keeps its stored type and Inactive flag.
            var isContactAdd = false;
            if (contactCheck == null)
            {
                isContactAdd = true;
                contactCheck = new ABContact()
                {
                    Contact_ID = abCompanyID.ToString().ToUpperInvariant(),
                    Type = contactType,
                    Inactive = false
                };
            }

            // The contact name is the company name plus the location in parentheses, e.g. name
            // "North Mill" with location "East" gives "North Mill (East)", and an empty location
            // gives "North Mill".
            contactCheck.Contact_name = associatedCompany.Company_Name + AppendixInParens(associatedCompany.Location);

            if (isContactAdd) { entities.AddEntity(contactCheck, _abContactRepository); } else { entities.UpdateEntity(contactCheck, _abContactRepository); }

            // Add or update address
            if (addressList != null)
            {
                // Each supplied address is matched by contact ID and address type, so there is at
                // most one row per type, and types not supplied are left as they are.
                foreach (var address in addressList)
                {
                    var addressCheck = _abCompanyPersonAddressRepository.Get(new ABCompanyPersonAddressKey()
                    {
                        Contact_ID = abCompanyID.ToString(),
                        Address_Type = address.Address_Type
                    });

                    bool addAddress = false;
                    if (addressCheck == null)
                    {
                        addAddress = true;
                        addressCheck = new ABCompanyPersonAddress() { Contact_ID = abCompanyID.ToString().ToUpperInvariant(), Address_Type = address.Address_Type };
                    }

                    // Only the four address lines, city, state, postal code and country are
                    // copied; other fields of an existing address row are kept.
                    addressCheck.Address_1 = address.Address_1;
                    addressCheck.Address_2 = address.Address_2;
                    addressCheck.Address_3 = address.Address_3;
                    addressCheck.Address_4 = address.Address_4;
                    addressCheck.City = address.City;
                    addressCheck.State = address.State;
                    addressCheck.Postal_Code = address.Postal_Code;
                    addressCheck.Country = address.Country;

                    if (addAddress) { entities.AddEntity(addressCheck, _abCompanyPersonAddressRepository); } else { entities.UpdateEntity(addressCheck, _abCompanyPersonAddressRepository); }
                }
            }

            // Update all groups where the company is a member
            var groupList = _abGroupMemberRepository.GetByContactID(abCompanyID);
            // Group-member rows hold their own copy of the contact name, so a rename must be
            // pushed to them; only rows whose name actually differs are queued.
            foreach (var groupMember in groupList)
            {
                if (groupMember.Contact_Name != contactCheck.Contact_name)
                {
                    groupMember.Contact_Name = contactCheck.Contact_name;
                    entities.UpdateEntity(groupMember, _abGroupMemberRepository);
                }
            }
        }

        /// <summary>
        /// Adds or updates the ELNETIA Person tables with the supplied data. Supplied new company or person ID is used, so make sure the 
        /// GUID is the same between tables.
        /// </summary>
        /// <param name="person">ABPerson associated with the new person.</param>
        /// <param name="contactType">Contact type indicator (1 is company, 2 is person).</param>
        /// <param name="addresses">Optional (nullable) list of addresses (as "ABCompanyPersonAddress").</param>
        /// <param name="abPersonID">Supplied GUID (must be same between all company related tables). ABContact_ID and ABCompany Contact_ID</param>
        private void UpdateOrAddPerson(ABPerson person, short contactType, List<ABCompanyPersonAddress> addresses, Guid abPersonID, 
            ref EntityContainer entities)
        { 
            // Fill in required person fields (and/or defaults)
            person.Contact_ID = abPersonID.ToString().ToUpperInvariant();
            
            // Becomes true only when no person row is stored under the GUID.
            bool isAdd = false;

            // Update existing table data if applicable
            var personCheck = _abPersonRepository.Get(abPersonID.ToString());
            if (personCheck == null)
            {
                isAdd = true;
            }
            // The caller's object replaces the fetched one completely, so the stored row serves
            // only to choose between add and update.
            personCheck = person;

            if (!string.IsNullOrEmpty(personCheck.Company_Contact_ID))
            {
                // A linked company must exist or a ValidationException is thrown; its Sort_As is
                // copied into the person so that it can appear in the contact name below.
                var linkedCompany = _abCompanyRepository.Get(personCheck.Company_Contact_ID) ?? throw new ValidationException("Company associated with this person does not exist.");
                person.Company_Sort_As = linkedCompany.Sort_As;
            }

            // Only the first supplied address is used, because a person is read back with a single
            // person-type address.
            ABCompanyPersonAddress primaryAddress = null;
            if (addresses != null)
                primaryAddress = addresses.FirstOrDefault<ABCompanyPersonAddress>();

            if (primaryAddress != null)
            {
                var addressCheck = _abCompanyPersonAddressRepository.Get(new ABCompanyPersonAddressKey()
                {
                    Contact_ID = abPersonID.ToString().ToUpperInvariant(),
                    Address_Type = (short)ABConstants.AddressTypeEnum.ABCompanyPersonAddressTypeKeyPerson
                });

                // Three outcomes: queue an add when no address is stored, queue an update only
                // when AddressEqual finds a difference, otherwise queue nothing.
                var addAddress = false;
                var updateAddress = false;
                if (addressCheck == null)
                {
                    addAddress = true;
                }
                else if(!AddressEqual(addressCheck, primaryAddress))
                {
                    updateAddress = true;
                }

                // The caller's address object is stored as given, but its ID and type are forced
                // to the person's GUID and the person address type, whatever the caller set.
                addressCheck = primaryAddress;//Set all the values from passed in value.
                addressCheck.Contact_ID = abPersonID.ToString().ToUpperInvariant();
                addressCheck.Address_Type = (short)ABConstants.AddressTypeEnum.ABCompanyPersonAddressTypeKeyPerson;
                if (addAddress)
                {
                    entities.AddEntity(addressCheck, _abCompanyPersonAddressRepository);
                }
                else if(updateAddress)
                {
                    entities.UpdateEntity(addressCheck, _abCompanyPersonAddressRepository);
                }
            }

            // Sort_As defaults to Person_Name; this must happen before the contact name is built
            // below, which starts with Sort_As.
            if (string.IsNullOrEmpty(person.Sort_As))
                person.Sort_As = person.Person_Name;

            // Uses the add-or-update decision made from the earlier lookup, even though
            // personCheck now refers to the caller's object.
            if (isAdd) { entities.AddEntity(personCheck, _abPersonRepository); } else { entities.UpdateEntity(personCheck, _abPersonRepository); }

            // Fill in required contact fields (and/or defaults)
            var contactId = abPersonID.ToString().ToUpperInvariant();
            var contactCheck = _abContactRepository.Get(contactId);
            bool isContactAdd = false;
            // A new contact row gets the GUID and the given type; unlike the company path,
            // Inactive is set below for both new and existing rows.
            if (contactCheck == null)
            {
                isContactAdd = true;
                contactCheck = new ABContact()
                {
                    Contact_ID = contactId,
                    Type = contactType
                };
            }

            // E.g. Sort_As "Person" with Company_Sort_As "Firm" gives "Person (Firm)"; a person
            // without a linked company gets just "Person".
            contactCheck.Contact_name = person.Sort_As + AppendixInParens(person.Company_Sort_As);
            // The contact's Inactive flag follows the person's flag on every save, not only when
            // the contact is created.
            contactCheck.Inactive = person.Inactive;

            if (isContactAdd) { entities.AddEntity(contactCheck, _abContactRepository); } else { entities.UpdateEntity(contactCheck, _abContactRepository); }

            // Update all groups where the person is a member
            var groupList = _abGroupMemberRepository.GetByContactID(abPersonID);
            // Same group-name refresh as for companies: only members whose stored name differs are
            // queued.
            foreach (var groupMember in groupList)
            {
                if (groupMember.Contact_Name != contactCheck.Contact_name)
                {
                    groupMember.Contact_Name = contactCheck.Contact_name;
                    entities.UpdateEntity(groupMember, _abGroupMemberRepository);
                }
            }
        }

        /// <summary>
        /// Add an AB Person or Company depending on the given contact type
        /// This add is meant to be called from this service only
        /// </summary>
        /// <param name="entity">The person or company object</param>
        /// <param name="contactType">The type of contact to add</param>
        /// <returns>The value of ABContactFull after add</returns>
        private ABContactFull Add(ABContactFull entity, ContactTypeEnum contactType)
        {
            // Validation runs before any ID is created or any row is queued.
            _abContactServiceValidator.ValidateAdd(entity, contactType);

            EntityContainer entities = new EntityContainer();

            // The new GUID becomes the key of every row this add queues; the helpers overwrite
            // Contact_ID with it even when the caller already supplied an ABContact with its own
            // ID.
            Guid abContactID = Guid.NewGuid();

            // The base table view needs a valid object so this will set the ContactID and ContactType
            if (entity.ABContact == null)
            {
                // The ID is upper-cased so it matches the form the helpers store in the other
                // tables.
                var contactId = abContactID.ToString().ToUpperInvariant();
                entity.ABContact = new ABContact()
                {
                    Contact_ID = contactId,
                    Type = (short)contactType,
                    PrimaryKey = new ABContactKey() { Contact_ID = contactId }
                };
            }

            // The helpers take a List, so the caller's enumerable is copied once here; a null
            // collection stays null and no address is written.
            List<ABCompanyPersonAddress> companyPersonAddress = null;
            if (entity.ABCompanyPersonAddress != null)
            {
                // Convert IEnumerable To List
                companyPersonAddress = entity.ABCompanyPersonAddress.ToList();
            }

            // Any exception while queuing, including the unsupported-type one, is rethrown as a
            // ValidationException carrying only the original message; the original exception
            // object is not passed on.
            try
            {
                if (contactType == ContactTypeEnum.ABContactTypeEnumCompany)
                {
                    entity.ABCompany.Contact_ID = entity.ABContact.Contact_ID;
                    this.UpdateOrAddCompany(entity.ABCompany, null, null, entity.ABContact.Type, companyPersonAddress, abContactID, ref entities);
                }
                else if (contactType == ContactTypeEnum.ABContactTypeEnumPerson)
                {
                    entity.ABPerson.Contact_ID = entity.ABContact.Contact_ID;
                    this.UpdateOrAddPerson(entity.ABPerson, entity.ABContact.Type, companyPersonAddress, abContactID, ref entities);
                }
                else
                {
                    var msg = new List<string> { "Unsupported contact type." };
                    throw new ValidationException(string.Empty, string.Empty, msg);
                }
            }
            catch (Exception exc)
            {
                var msg = new List<string> { exc.Message };
                throw new ValidationException(string.Empty, string.Empty, msg);
            }

            // Runs only after all rows have been queued without error, so a failure while queuing
            // leaves nothing saved through the unit of work.
            this.UnitOfWork.Save(entities.Entities);

            // The contact is read back by the new GUID, so the caller gets what was stored rather
            // than the object that was passed in.
            return Get(abContactID.ToString());
        }

        /// <summary>
        /// Loads the type-specific rows for a contact: for a company, the company, its trades and
        /// all its addresses; for a person, the person and only the person-type address. Any other
        /// type gives the contact alone.
        /// </summary>
        private ABContactFull CreateABContactFullFromContact(ABContact abContact)
        {
            // A missing contact yields null, which Get passes straight to its caller.
            if (abContact == null)
                return null;

            ABCompany company = null;
            ABPerson person = null;
            IEnumerable<ABCompanyPersonAddress> addresses = null;//Since we need to support multiple address as of now. 
            IEnumerable<ABCompanyTrade> trades = null;

            if (abContact.Type == (short)ContactTypeEnum.ABContactTypeEnumCompany)
            {
                company = _abCompanyRepository.Get(new ABCompanyKey()
                {
                    Contact_ID = abContact.Contact_ID
                });

                trades = _abCompanyTradeRepository.GetByContactID(abContact.Contact_ID);
                addresses = _abCompanyPersonAddressRepository.GetByContactID(abContact.Contact_ID);
            }
            else if (abContact.Type == (short)ContactTypeEnum.ABContactTypeEnumPerson)
            {
                person = _abPersonRepository.Get(new ABPersonKey()
                {
                    Contact_ID = abContact.Contact_ID
                });

                var addr = _abCompanyPersonAddressRepository.Get(new ABCompanyPersonAddressKey()
                {
                    Contact_ID = abContact.Contact_ID,
                    Address_Type = (short)ABConstants.AddressTypeEnum.ABCompanyPersonAddressTypeKeyPerson//Since Person always have only one address. Type is 5
                });
                if (addr != null)
                    addresses = new List<ABCompanyPersonAddress>() { addr };
            }

            // Empty address or trade sets are returned as null, so callers test for null rather
            // than for an empty set.
            return new ABContactFull
            {
                ABContact = abContact,
                ABCompany = company,
                ABPerson = person,
                ABCompanyPersonAddress = ((addresses != null) && (addresses.Count() > 0)) ? addresses : null,
                ABCompanyTradeList = ((trades != null) && (trades.Count() > 0)) ? trades : null
            };
        }

        /// <summary>
        /// Mirrors Add, but keeps the existing contact ID instead of creating one, and picks the
        /// path from the stored contact's type.
        /// </summary>
        private ABContactFull Update(ABContactFull entity, ContactTypeEnum contactType)
        {
            _abContactServiceValidator.ValidateUpdate(entity, contactType);

            EntityContainer entities = new EntityContainer();
            List<ABCompanyPersonAddress> companyPersonAddress = null;
            if (entity.ABCompanyPersonAddress != null)
            {
                // Convert IEnumerable To List
                companyPersonAddress = entity.ABCompanyPersonAddress.ToList();
            }

            // The contact ID must parse as a GUID; a bad value throws a FormatException here,
            // before the try block, so it is not rewrapped as a ValidationException.
            Guid abContactId = new Guid(entity.ABContact.Contact_ID);

            try
            {
                // Any type other than company takes the person path, whereas Add rejects types
                // that are neither company nor person.
                if (entity.ABContact.Type == (short)ContactTypeEnum.ABContactTypeEnumCompany)
                {
                    entity.ABCompany.Contact_ID = entity.ABContact.Contact_ID;
                    this.UpdateOrAddCompany(entity.ABCompany, null, null, entity.ABContact.Type, companyPersonAddress, abContactId, ref entities);
                }
                else
                {
                    entity.ABPerson.Contact_ID = entity.ABContact.Contact_ID;
                    this.UpdateOrAddPerson(entity.ABPerson, entity.ABContact.Type, companyPersonAddress, abContactId, ref entities);
                }
            }
            catch (Exception exc)
            {
                var msg = new List<string> { exc.Message };
                throw new ValidationException(string.Empty, string.Empty, msg);
            }

            // Saves every row queued by the helper in one call, as Add does.
            this.UnitOfWork.Save(entities.Entities);

            // Returns the contact as stored after the save.
            return Get(abContactId.ToString());
        }

        /// <summary>
        /// Null or empty gives an empty string; otherwise the value is returned in parentheses with
        /// a leading space, e.g. "East" gives " (East)".
        /// </summary>
        private string AppendixInParens(string appendix)
        {
            if (!string.IsNullOrEmpty(appendix))
                return " (" + appendix + ")";
            return string.Empty;
        }

        /// <summary>
        /// Compares only the four address lines, city, state, postal code and country with ==;
        /// Contact_ID and Address_Type are not compared, so rows differing only in those count as
        /// equal.
        /// </summary>
        private bool AddressEqual(ABCompanyPersonAddress address1, ABCompanyPersonAddress address2)
        {
            return (address1.Address_1 == address2.Address_1 && address1.Address_2 == address2.Address_2 && address1.Address_3 == address2.Address_3
                && address1.Address_4 == address2.Address_4 && address1.City == address2.City && address1.State == address2.State
                && address1.Postal_Code == address2.Postal_Code && address1.Country == address2.Country);
        }
    }
    }
