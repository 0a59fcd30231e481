/*
 * Builds PJContact objects by pairing document-contact link records from the document contact
 * repository with address-book records looked up by their Contact_ID. Add, Update and Remove write
 * straight to the document contact repository. The single-record lookups return null when no link
 * record exists for the index. The list lookups either fetch address-book entries one per link or,
 * for events, materials and visitors, in one batch through GetPJContactsForDocumentContacts. The
 * public field report and RFI overloads, with and without a take limit, both route into private
 * versions that take an int? limit.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJContactService : IPJContactService
    {
        /// <summary>
        /// Address-book source; every lookup here passes it a Contact_ID string taken from a link
        /// record or from a caller.
        /// </summary>
        private readonly IABContactRepository _abContactRepository;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;

        /// <summary>
        /// Both repositories are required up front, so a null dependency fails at construction and
        /// no method below needs to check them.
        /// </summary>
        public PJContactService(IABContactRepository abContactRepository,
            IPJDocumentContactRepository pjDocumentContactRepository)
        {
            _pjDocumentContactRepository = pjDocumentContactRepository ??
                                           throw new ArgumentNullException(nameof(pjDocumentContactRepository));
            _abContactRepository = abContactRepository ?? throw new ArgumentNullException(nameof(abContactRepository));
        }

        public void Add(PJDocumentContact entity)
        {
            _pjDocumentContactRepository.Add(entity);
        }

        public void Update(PJDocumentContact entity)
        {
            _pjDocumentContactRepository.Update(entity);
        }

        /// <summary>
        /// A null entity is ignored rather than passed on; otherwise the link is removed by its
        /// PrimaryKey only, so the other fields of the entity do not affect which row goes.
        /// </summary>
        public void Remove(PJDocumentContact entity)
        {
            if (entity != null)
            {
                _pjDocumentContactRepository.Remove(entity.PrimaryKey);
            }
        }

        /// <summary>
        /// No link record is read here; the PJDocumentContact is a fresh object with only
        /// Contact_ID set. ABContact is whatever the address-book repository returns for guid.
        /// </summary>
        public PJContact GetContactByGuid(string guid)
        {
            var pJContact = new PJContact
            {
                ABContact = _abContactRepository.Get(guid),
                PJDocumentContact = new PJDocumentContact {Contact_ID = guid}
            };

            return pJContact;
        }

        /// <summary>
        /// Returns null only when no link record matches equipmentIndex. The address-book result is
        /// assigned without a check, unlike GetContactForLabor.
        /// </summary>
        public PJContact GetContactForEquipment(double equipmentIndex)
        {
            var pJDocumentContact = _pjDocumentContactRepository.GetContactByEquipmentIndex(equipmentIndex);

            if (pJDocumentContact == null)
            {
                return null;
            }

            var abContact = _abContactRepository.Get(pJDocumentContact.Contact_ID);

            var pJContact = new PJContact
            {
                PJDocumentContact = pJDocumentContact,
                ABContact = abContact
            };

            return pJContact;
        }

        /// <summary>
        /// Same lookup-then-pair pattern as GetContactForEquipment, keyed on the extra index.
        /// </summary>
        public PJContact GetContactForExtra(double extraIndex)
        {
            var pJDocumentContact = _pjDocumentContactRepository.GetContactByExtraIndex(extraIndex);

            if (pJDocumentContact == null)
            {
                return null;
            }

            var abContact = _abContactRepository.Get(pJDocumentContact.Contact_ID);

            var pJContact = new PJContact
            {
                PJDocumentContact = pJDocumentContact,
                ABContact = abContact
            };

            return pJContact;
        }

        /// <summary>
        /// Same pattern keyed on a field report ID; the list version for field reports is
        /// GetContactsForFieldReport.
        /// </summary>
        public PJContact GetContactForFieldReport(double fieldReportIndex)
        {
            var pJDocumentContact = _pjDocumentContactRepository.GetContactByFRID(fieldReportIndex);

            if (pJDocumentContact == null)
            {
                return null;
            }

            var abContact = _abContactRepository.Get(pJDocumentContact.Contact_ID);

            var pJContact = new PJContact
            {
                PJDocumentContact = pJDocumentContact,
                ABContact = abContact
            };

            return pJContact;
        }

        /// <summary>
        /// Unlike the other single lookups, this also returns null when the address-book lookup
        /// gives null, so a result always carries both parts.
        /// </summary>
        public PJContact GetContactForLabor(double laborIndex)
        {
            var pJDocumentContact = _pjDocumentContactRepository.GetContactByLaborIndex(laborIndex);

            if (pJDocumentContact == null)
            {
                return null;
            }

            var abContact = _abContactRepository.Get(pJDocumentContact.Contact_ID);
            if (abContact == null)
            {
                return null;
            }

            var pJContact = new PJContact
            {
                PJDocumentContact = pJDocumentContact,
                ABContact = abContact
            };

            return pJContact;
        }

        /// <summary>
        /// A null take calls the repository overload without a limit. Each link costs one
        /// address-book call, so 5 links make 6 repository calls in all.
        /// </summary>
        public IEnumerable<PJContact> GetContactsForChangeRequest(double changeRequestIndex, int? take)
        {
            var pJDocumentContacts = take.HasValue
                ? _pjDocumentContactRepository.GetContactsByChangeRequest(changeRequestIndex, take.Value)
                : _pjDocumentContactRepository.GetContactsByChangeRequest(changeRequestIndex);

            var pJContacts = new List<PJContact>();

            foreach (var pjDocumentContact in pJDocumentContacts)
            {
                var abContact = _abContactRepository.Get(pjDocumentContact.Contact_ID);
                pJContacts.Add(new PJContact {PJDocumentContact = pjDocumentContact, ABContact = abContact});
            }

            return pJContacts;
        }

        public PJContact GetContactForSubcontractor(double subcontractorIndex)
        {
            var pJDocumentContact = _pjDocumentContactRepository.GetContactBySubcontractorIndex(subcontractorIndex);

            if (pJDocumentContact == null)
            {
                return null;
            }

            var abContact = _abContactRepository.Get(pJDocumentContact.Contact_ID);

            var pJContact = new PJContact
            {
                PJDocumentContact = pJDocumentContact,
                ABContact = abContact
            };

            return pJContact;
        }

        public PJContact GetContactForWorkActivities(double WorkActivitiesIndex)
        {
            var pJDocumentContact =
                _pjDocumentContactRepository.GetContactByWorkActivitiesIndex(WorkActivitiesIndex);

            if (pJDocumentContact == null)
            {
                return null;
            }

            var abContact = _abContactRepository.Get(pJDocumentContact.Contact_ID);

            var pJContact = new PJContact
            {
                PJDocumentContact = pJDocumentContact,
                ABContact = abContact
            };

            return pJContact;
        }

        public IEnumerable<PJContact> GetContactsForEvent(double eventIndex)
        {
            // The link sequence is turned into a list because the helper walks it twice, once to
            // collect IDs and once to build results.
            var pjDocumentContacts = _pjDocumentContactRepository.GetContactsByEventIndex(eventIndex);
            return GetPJContactsForDocumentContacts(pjDocumentContacts.ToList());
        }

        /// <summary>
        /// Passes a null limit so the private overload fetches every link for the field report.
        /// </summary>
        public IEnumerable<PJContact> GetContactsForFieldReport(double fieldReportIndex)
        {
            return GetContactsForFieldReport(fieldReportIndex, default(int?));
        }

        /// <summary>
        /// Casting to int? picks the private overload instead of calling this method again.
        /// </summary>
        public IEnumerable<PJContact> GetContactsForFieldReport(double fieldReportIndex, int take)
        {
            return GetContactsForFieldReport(fieldReportIndex, (int?)take);
        }

        /// <summary>
        /// Material contacts use the batched address-book lookup, like events and visitors.
        /// </summary>
        public IEnumerable<PJContact> GetContactsForMaterial(double materialIndex)
        {
            var pjDocumentContacts = _pjDocumentContactRepository.GetContactsByMaterialIndex(materialIndex);
            return GetPJContactsForDocumentContacts(pjDocumentContacts.ToList());
        }

        /// <summary>
        /// Passes a null limit so the private overload fetches every link for the RFI.
        /// </summary>
        public IEnumerable<PJContact> GetContactsForRFI(double rfiIndex)
        {
            return GetContactsForRFI(rfiIndex, default(int?));
        }

        /// <summary>
        /// Casting to int? picks the private overload instead of calling this method again.
        /// </summary>
        public IEnumerable<PJContact> GetContactsForRFI(double rfiIndex, int take)
        {
            return GetContactsForRFI(rfiIndex, (int?)take);
        }

        public IEnumerable<PJContact> GetContactsForVisitor(double visitorIndex)
        {
            var pjDocumentContacts = _pjDocumentContactRepository.GetContactsByVisitorIndex(visitorIndex);
            return GetPJContactsForDocumentContacts(pjDocumentContacts.ToList());
        }

        /// <summary>
        /// Same per-link lookup as GetContactsForChangeRequest, against the field report query.
        /// </summary>
        private IEnumerable<PJContact> GetContactsForFieldReport(double fieldReportIndex, int? take)
        {
            var pJDocumentContacts = take.HasValue
                ? _pjDocumentContactRepository.GetContactsByFRID(fieldReportIndex, take.Value)
                : _pjDocumentContactRepository.GetContactsByFRID(fieldReportIndex);

            var pJContacts = new List<PJContact>();

            foreach (var pjDocumentContact in pJDocumentContacts)
            {
                var abContact = _abContactRepository.Get(pjDocumentContact.Contact_ID);
                pJContacts.Add(new PJContact {PJDocumentContact = pjDocumentContact, ABContact = abContact});
            }

            return pJContacts;
        }

        /// <summary>
        /// Same per-link lookup as GetContactsForChangeRequest, against the RFI query.
        /// </summary>
        private IEnumerable<PJContact> GetContactsForRFI(double rfiIndex, int? take)
        {
            var pJDocumentContacts = take.HasValue
                ? _pjDocumentContactRepository.GetContactsByRFI(rfiIndex, take.Value)
                : _pjDocumentContactRepository.GetContactsByRFI(rfiIndex);

            var pJContacts = new List<PJContact>();

            foreach (var pjDocumentContact in pJDocumentContacts)
            {
                var abContact = _abContactRepository.Get(pjDocumentContact.Contact_ID);
                pJContacts.Add(new PJContact {PJDocumentContact = pjDocumentContact, ABContact = abContact});
            }

            return pJContacts;
        }

        /// <summary>
        /// Gathers every Contact_ID (duplicates included) and loads the address-book entries in a
        /// single call. The results keep the order of documentContacts.
        /// </summary>
        private IEnumerable<PJContact> GetPJContactsForDocumentContacts(List<PJDocumentContact> documentContacts)
        {
            ICollection<string> guids = new System.Collections.ObjectModel.Collection<string>();
            foreach (var pVDDocumentContact in documentContacts)
            {
                if (pVDDocumentContact != null)
                {
                    guids.Add(pVDDocumentContact.Contact_ID);
                }
                else
                {
                    // A null link stops the whole call before the address-book query runs, so no
                    // partial result is returned.
                    throw new NullReferenceException();
                }
            }

            var abContacts = _abContactRepository.GetContactsByContactIds(guids);
            // Each link scans the loaded contacts for the first whose Contact_ID matches ignoring
            // case, so "abc" pairs with "ABC". When nothing matches, ABContact is null.
            return documentContacts.Select(pjDocumentContact => new PJContact
            {
                PJDocumentContact = pjDocumentContact,
                ABContact =
                    abContacts.FirstOrDefault(contact =>
                        contact.Contact_ID.Equals(pjDocumentContact.Contact_ID,
                            StringComparison.OrdinalIgnoreCase))
            }).ToList();
        }
    }
}
