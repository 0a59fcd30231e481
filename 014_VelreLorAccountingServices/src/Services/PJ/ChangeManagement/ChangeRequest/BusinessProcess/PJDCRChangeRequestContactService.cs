using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using IPJDCRChangeRequestContactService =
    VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess.IPJDCRChangeRequestContactService;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Business service for working with contacts associated with Change Request
    /// </summary>
    public class PJDCRChangeRequestContactService : IPJDCRChangeRequestContactService
    {
        /// <summary>
        /// Contact usage code for the "from" contact; any other usage passed to UpdateContact is
        /// matched against the "to" contact.
        /// </summary>
        private const short FromContactUsage = 3;
        /// <summary>
        /// Contact usage code for copy-to contacts, which are stored one row per contact with their
        /// own display sequence.
        /// </summary>
        private const short CcContactUsage = 2;

        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJContactService _pjContactService;

        /// <summary>
        /// Constructor initializing the member variables
        /// </summary>
        /// <param name="pjDocumentContactRepository">Document contact repository</param>
        /// <param name="pjContactService">Contact service</param>
        public PJDCRChangeRequestContactService(IPJDocumentContactRepository pjDocumentContactRepository, IPJContactService pjContactService)
        {
            _pjDocumentContactRepository = pjDocumentContactRepository;
            _pjContactService = pjContactService;
        }

        #region To Contact
        /// <summary>
        /// Updates the contact depending on the ContactType passed in
        /// </summary>
        /// <param name="contacts"> Enumeration of contacts</param>
        /// <param name="changeRequestToSave">Updated Change Request DTO object</param>
        /// <param name="savedChangeRequest">Change Request object to use as a reference</param>
        /// <param name="contactType">PJDocumentContactUsage</param>
        public void UpdateContact(IEnumerable<PJDocumentContact> contacts, PJDBaseChangeRequestDTO changeRequestToSave, PJChangeRequest savedChangeRequest, short contactType)
        {
            if (changeRequestToSave == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, nameof(changeRequestToSave)));
            }
            if (savedChangeRequest == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, nameof(savedChangeRequest)));
            }

            // Only the first stored contact with this usage is synced; contacts must not be null
            // here or FirstOrDefault throws.
            var contact = contacts.FirstOrDefault(c => c.Contact_Usage.Equals(contactType));

            // DTO.From_Contact is not an entity but a display string, so I need to determine which guid I need to map
            var contactId = contactType == FromContactUsage ? changeRequestToSave.FromContact : changeRequestToSave.ToContact;
            // Three cases: no stored contact and an id given adds one at sequence 1, a stored
            // contact and no id removes it, and a different id replaces it. A null or empty id
            // with no stored contact changes nothing.
            if (contact == null && !string.IsNullOrEmpty(contactId))
            {
                var newContact = CreateContact(contactId, savedChangeRequest.Change_Request_Index, savedChangeRequest.Job_Index, contactType, seq: 1);
                _pjDocumentContactRepository.Add(newContact);
            }
            else if (contact != null && string.IsNullOrEmpty(contactId))
            {
                _pjDocumentContactRepository.Remove(contact.PrimaryKey);
            }
            else if (contact != null && !contact.Contact_ID.Equals(contactId))
            {
                contact.Contact_ID = contactId;
                _pjDocumentContactRepository.Update(contact);
            }
        }
        #endregion

        #region Cc Contact
        /// <summary>
        /// Updates Cc contacts
        /// </summary>
        /// <param name="contacts">Stored contacts</param>
        /// <param name="changeRequestToSave">Updated Change Request DTO object</param>
        /// <param name="savedChangeRequest">Change Request object to use as a reference</param>
        public void UpdateCcContacts(IEnumerable<PJDocumentContact> contacts, PJDBaseChangeRequestDTO changeRequestToSave, PJChangeRequest savedChangeRequest)
        {
            if (changeRequestToSave == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, nameof(changeRequestToSave)));
            }
            if (savedChangeRequest == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, nameof(savedChangeRequest)));
            }

            // The display list joins contact names with ", ", e.g. two contacts give "First,
            // Second"; no contacts give an empty string.
            string ccList = string.Empty;
            if (changeRequestToSave.CCContacts != null)
            {
                foreach (var guid in changeRequestToSave.CCContacts)
                {
                    //Building cc list is necessary to display information on the Change Request List
                    ccList = !string.IsNullOrEmpty(ccList) ? $"{ccList}, {_pjContactService.GetContactByGuid(guid).ABContact.Contact_name}" : _pjContactService.GetContactByGuid(guid).ABContact.Contact_name;
                }
            }

            // Contacts are rewritten only when the joined names differ from the stored Cc text, so
            // a reorder or a swap between contacts with the same name is not saved. Cc must not be
            // null here.
            if (!savedChangeRequest.Cc.Equals(ccList))
            {
                savedChangeRequest.Cc = ccList;
                //Remove existing cc contacts
                RemoveExistingCcContacts(contacts);
                //Add new cc contacts
                AddNewCcContacts(changeRequestToSave.CCContacts, savedChangeRequest);
            }
        }

        #endregion

        /// <summary>
        ///     Creates PJDocumentContact object from contact information
        /// </summary>
        /// <param name="contactID">Contact ID</param>
        /// <param name="changeRequestIndex">Change Request's primary key</param>
        /// <param name="jobIndex">Job's Primary key</param>
        /// <param name="contactUsage">Contact usage(i.e. From, Cc, To)</param>
        /// <param name="seq">Sequence of the contact</param>
        /// <returns>PJDocumentContact object</returns>
        private PJDocumentContact CreateContact(string contactID, double changeRequestIndex, double jobIndex, short contactUsage, uint seq)
        {
            return new PJDocumentContact
            {
                Document_Index = changeRequestIndex,
                Contact_Usage = contactUsage,
                Display_Sequence = seq,
                Contact_ID = contactID,
                Document_Type = (short)PJDocument_Type.ChangeRequest,
                Job_Index = jobIndex,
                Change_Request_Index = changeRequestIndex
            };
        }

        /// <summary>
        /// Adds new Cc contacts
        /// </summary>
        /// <param name="dtoContacts">Contacts</param>
        /// <param name="changeRequest">ChangeRequest object</param>
        private void AddNewCcContacts(IEnumerable<string> dtoContacts, PJChangeRequest changeRequest)
        {
            // Sequences follow the order of the given ids, starting at 1: three ids get 1, 2 and
            // 3.
            uint seq = 1;
            dtoContacts?.ForEach(id =>
            {
                var contact = CreateContact(id, changeRequest.Change_Request_Index, changeRequest.Job_Index, CcContactUsage, seq++);
                _pjDocumentContactRepository.Add(contact);
            });
        }

        /// <summary>
        /// Removes existing Cc contacts
        /// </summary>
        /// <param name="storedContacts">Stored contacts</param>
        private void RemoveExistingCcContacts(IEnumerable<PJDocumentContact> storedContacts)
        {
            storedContacts?.Where(c => c.Contact_Usage.Equals(CcContactUsage)).ForEach(c => _pjDocumentContactRepository.Remove(c.PrimaryKey));
        }
    }
}
