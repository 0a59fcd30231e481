using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// The PJ Transmittal Full Service implements CRUD operations 
    /// on the PJ Transmittal generic view.
    /// </summary>
    /// <remarks>
    /// Please note that all methods in this service return a single instance of generic view rather than any collection.
    /// </remarks>
    public class PJTransmittalFullService : IPJTransmittalFullService
    {
        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJTransmittalCustomFieldsService _pjTransmittalCustomFieldsService;
        private readonly IPJTransmittalItemRepository _pjTransmittalItemRepository;
        private readonly IPJTransmittalRepository _pjTransmittalRepository;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="pjTransmittalRepository">Repository for the Project Accounting PJ Transmittal Repo table</param>
        /// <param name="pjTransmittalItemRepository">Repository for the Project Accounting PJ Transmittal Item Repo table</param>
        /// <param name="pjTransmittalCustomFieldsService">Custom fields service for the Project Accounting PJ Transmittal Custom Fields Repo table</param>
        /// <param name="pjDocumentContactRepository">Repository for the Project Accounting PJ Attachment Repo table</param>
        /// <param name="pjContactService">Contact service for the Project Accounting PJ Contact View</param>
        public PJTransmittalFullService(
            IPJTransmittalRepository pjTransmittalRepository,
            IPJTransmittalItemRepository pjTransmittalItemRepository,
            IPJTransmittalCustomFieldsService pjTransmittalCustomFieldsService,
            IPJDocumentContactRepository pjDocumentContactRepository,
            IPJContactService pjContactService)
        {
            _pjTransmittalRepository = pjTransmittalRepository ?? throw new ArgumentNullException(nameof(pjTransmittalRepository));
            _pjTransmittalItemRepository = pjTransmittalItemRepository ?? throw new ArgumentNullException(nameof(pjTransmittalItemRepository));
            _pjTransmittalCustomFieldsService = pjTransmittalCustomFieldsService ?? throw new ArgumentNullException(nameof(pjTransmittalCustomFieldsService));
            _pjDocumentContactRepository = pjDocumentContactRepository ?? throw new ArgumentNullException(nameof(pjDocumentContactRepository));
            _pjContactService = pjContactService ?? throw new ArgumentNullException(nameof(pjContactService));
        }

        /// <summary>
        /// Returns template PJ Transmittal Full view from RFI view
        /// </summary>
        /// <param name="entity">PJ RFI Full view</param>
        /// <returns>Template PJ Transmittal Full view</returns>
        /// <remarks>
        /// Please note that this is not a retrieval method.
        /// Additional methods are required to populate auto-added contacts and auto-added RFI attachments.
        /// </remarks>
        public PJTransmittalFull GetTemplateFromRFI(PJRFIFull entity)
        {
            // The template reads from entity.PJRFI, ToContact and CCContacts, so a null entity is
            // rejected before any of them is used.
            if (entity is null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            // Builds an unsaved template only: the transmittal number is reserved by job, the date
            // is today, and subject and "sending other" both say "RFI".
            return new PJTransmittalFull()
            {
                PJTransmittal = new PJTransmittal
                {
                    Number = _pjTransmittalRepository.GetNextTransmittalNumberByJob(entity.PJRFI.Job_Index),
                    Date = DateTime.Today,
                    JobIndex = entity.PJRFI.Job_Index,
                    Subject = "RFI",
                    SendingOther = true,
                    SendingOtherDesc = "RFI"
                },
                ToContacts = new List<PJContact>()
                {
                    entity.ToContact
                },
                CCContacts = new List<PJContact>(entity.CCContacts),
                PJTransmittalItemList = new List<PJTransmittalItem>()
                {
                    new PJTransmittalItem()
                    {
                        // One printed copy of the RFI itself is listed as the only item, copying
                        // its date, number and subject.
                        Copies = 1,
                        Date = entity.PJRFI.Date,
                        DocumentType = "RFI",
                        Description = entity.PJRFI.Subject,
                        PrintedwithTransmittal = true,
                        Number = entity.PJRFI.Number
                    }
                }
            };
        }

        /// <summary>
        /// Returns a single PJ Transmittal Full view by primary key
        /// </summary>
        /// <param name="transmittalIndex">PJ Transmittal Index</param>
        /// <returns>A single PJ Transmittal Full view</returns>
        public PJTransmittalFull GetTransmittalFull(double transmittalIndex)
        {
            // Contacts are loaded once and split by usage: ActionRequired becomes To,
            // InformationOnly becomes CC; contacts with any other usage appear in neither list.
            var contacts = _pjContactService.GetContactsForRFI(transmittalIndex);
            return new PJTransmittalFull
            {
                PJTransmittal = _pjTransmittalRepository.Get(transmittalIndex),
                PJTransmittalCustomFields = _pjTransmittalCustomFieldsService.Get(transmittalIndex),
                PJTransmittalItemList = _pjTransmittalItemRepository.GetByIndex(transmittalIndex),
                ToContacts = contacts.Where(x => x.PJDocumentContact.Contact_Usage == (int)RoutingStatus.ActionRequired),
                CCContacts = contacts.Where(x => x.PJDocumentContact.Contact_Usage == (int)RoutingStatus.InformationOnly)
            };
        }

        /// <summary>
        /// Brings stored document contacts in line with the edited list by display sequence,
        /// running i from 1 up to the larger of the two counts. Example: 3 edited and 2 stored
        /// gives sequences 1 and 2 updated and 3 added.
        /// </summary>
        private void UpdateContactLists(IEnumerable<PJContact> contactList, IEnumerable<PJContact> databaseList)
        {
            uint i = 1;
            while (i < (Math.Max(contactList.Count(), databaseList.Count())) + 1)
            {
                // Only the first contact with a given sequence on each side is taken, so sequences
                // are expected to be unique within each list.
                var contactInDatabase = databaseList.Where(x => x.PJDocumentContact.Display_Sequence.Equals(i))
                                                            .FirstOrDefault();
                var contactToUpdate = contactList.Where(x => x.PJDocumentContact.Display_Sequence.Equals(i))
                                                  .FirstOrDefault();

                //Sequence now in Database & in List -- UPDATE
                if (contactInDatabase != null && contactToUpdate != null)
                {
                    _pjDocumentContactRepository.Update(contactToUpdate.PJDocumentContact);
                }

                //Sequence not in database, but in list -- INSERT
                else if (contactToUpdate != null)
                {
                    _pjDocumentContactRepository.Add(contactToUpdate.PJDocumentContact);
                }

                //Sequence not in list, but in database -- REMOVE
                else
                {
                    // Reached when sequence i is absent from the edited list; the stored row is
                    // removed by its usage, sequence and document index.
                    var pk = new PJDocumentContactKey()
                    {
                        Contact_Usage = contactInDatabase.PJDocumentContact.Contact_Usage,
                        Display_Sequence = contactInDatabase.PJDocumentContact.Display_Sequence,
                        Document_Index = contactInDatabase.PJDocumentContact.Document_Index
                    };
                    
                    _pjDocumentContactRepository.Remove(pk);
                }
                i++;
            }
        }
    }
}
