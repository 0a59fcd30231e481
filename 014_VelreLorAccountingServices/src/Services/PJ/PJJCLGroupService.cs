using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using ValidationMessages = VelreLor.AccountingServices.Properties.ValidationMessages;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Provides methods to update Job and AB information
    /// </summary>
    public class PJJCLGroupService : IPJJCLGroupService
    {
        private readonly IABContactRepository _abContactRepository;
        private readonly IABGroupRepository _abGroupRepository;
        private readonly IABGroupMemberRepository _abGroupMemberRepository;
        private readonly IPJJobJCLIdRepository _pjJobJCLIdRepository;
        private readonly IPJJobContactListRepository _pjJobContactListRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="abContactRepository">Repository for the Accounting Base AB Contact table</param>
        /// <param name="abGroupRepository">Repository for the Accounting Base AB Group table</param>
        /// <param name="abGroupMemberRepository">Repository for the Accounting Base AB Group Member table</param>
        /// <param name="pjJobJCLIdRepository">Repository for the Project Accounting PJ Job Join view for IDs</param>
        /// <param name="pjJobContactListRepository">Repository for the Project Accounting PJ Job Contact List table</param>
        /// <param name="pjKeyFactoryRepository">Repository for the PM object for maintaining unique key values</param>
        public PJJCLGroupService(
            IABContactRepository abContactRepository,
            IABGroupRepository abGroupRepository,
            IABGroupMemberRepository abGroupMemberRepository,
            IPJJobJCLIdRepository pjJobJCLIdRepository,
            IPJJobContactListRepository pjJobContactListRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository)
        {
            _abContactRepository = abContactRepository ?? throw new ArgumentNullException(nameof(abContactRepository));
            _abGroupRepository = abGroupRepository ?? throw new ArgumentNullException(nameof(abGroupRepository));
            _abGroupMemberRepository = abGroupMemberRepository ?? throw new ArgumentNullException(nameof(abGroupMemberRepository));
            _pjJobJCLIdRepository = pjJobJCLIdRepository ?? throw new ArgumentNullException(nameof(pjJobJCLIdRepository));
            _pjJobContactListRepository = pjJobContactListRepository ?? throw new ArgumentNullException(nameof(pjJobContactListRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
        }

        /// <summary>
        /// Method will add contacts to a job
        /// NOTE: This method should not be used by the UI to add contacts to a job because we are not handling permissions
        /// in this call.  Instead the RFI insert or update calls should make this call.
        /// </summary>
        /// <param name="pjJobJCLAddDTO">The job id or job number and a list of the AB contacts to add to the job</param>
        /// <returns>True if service completes without error</returns>
        public bool AddContactsToJob(PJJobJCLAddDTO pjJobJCLAddDTO)
        {
            // The DTO is required; a job is then chosen by index when positive, otherwise by job
            // number.
            if (pjJobJCLAddDTO is null)
            {
                throw new ArgumentNullException(nameof(PJJobJCLAddDTO));
            }

            PJJobJCLId pjJobJCL = null;
            // A positive index wins over any job number in the same DTO, and a missing job raises
            // a validation error.
            if (pjJobJCLAddDTO.JobIndex > 0)
            {
                pjJobJCL = this.GetByJobIndex(pjJobJCLAddDTO.JobIndex, true);
            }
            else
            {
                // With no usable index, a job number is mandatory; the error names "Job" as the
                // required field.
                if (string.IsNullOrEmpty(pjJobJCLAddDTO.JobNumber))
                {
                    string jobMessage = string.Format(CultureInfo.CurrentCulture, ValidationMessages.RequiredField, "Job");
                    var messages = new List<string>
                    {
                        jobMessage
                    };

                    throw new ValidationException(string.Empty, string.Empty, messages.ToList());
                }

                pjJobJCL = this.GetByJobNumber(pjJobJCLAddDTO.JobNumber);
            }

            // Returns false only if the lookup yields no job; both lookups used here throw for a
            // missing job.
            return (pjJobJCL != null) ? UpdateJobContactsAndABGroupMembers(pjJobJCL, pjJobJCLAddDTO.ABContacts) : false;
        }

        /// <summary>
        /// Deletes a contact from a job
        /// </summary>
        /// <param name="pjJob">The Project Job ID</param>
        /// <param name="contactId">Contact ID of the contact to remove</param>
        public void DeleteContactFromJob(long pjJob, string contactId)
        {
            // Both the job contact row and the job must exist; if either is missing nothing is
            // removed and no error is raised.
            var pjJobContact = _pjJobContactListRepository.GetByJobAndContact(pjJob, contactId);
            var pjJobJCL = this.GetByJobIndex(pjJob, true);

            if (pjJobContact is null || pjJobJCL is null)
            {
                return;
            }

            // The job contact row is removed before the group membership; the membership is keyed
            // by the contact and the job's master contact list group.
            _pjJobContactListRepository.Remove(pjJobContact.PrimaryKey);
            _abGroupMemberRepository.Remove(new ABGroupMemberKey { Contact_ID = contactId, Group_Contact_ID = pjJobJCL.Master_Job_Contact_List });
        }

        /// <summary>
        /// Gets a list of contacts for a job using job index
        /// </summary>
        /// <param name="pjJobIndex">The Job ID</param>
        /// <returns>Returns a list of AB Group Members</returns>
        public IEnumerable<ABGroupMember> GetContactsForJob(double pjJobIndex)
        {
            // Lookup without validation, so an unknown job yields an empty sequence rather than an
            // exception.
            var pjJobJCL = GetByJobIndex(pjJobIndex, false);

            if (pjJobJCL != null)
            {
                var returnValue = _abGroupMemberRepository.GetList(new ABGroupMemberKey { Group_Contact_ID = pjJobJCL.Master_Job_Contact_List });
                // A null list from the repository is turned into an empty sequence, so callers
                // never receive null.
                return returnValue ?? Enumerable.Empty<ABGroupMember>();
            }

            return Enumerable.Empty<ABGroupMember>();
        }

        /// <summary>
        /// Gets an entity by job number
        /// </summary>
        /// <param name="jobNumber">Job Number</param>
        /// <returns>A job as a PJJobJCLId</returns>
        private PJJobJCLId GetByJobNumber(string jobNumber)
        {
            var returnValue = this._pjJobJCLIdRepository.GetByJobNumber(jobNumber);
            if (returnValue is null)
            {
                var errorMessage = string.Format(CultureInfo.CurrentCulture, "Job '{0}'", jobNumber);
                var message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, errorMessage);

                var messages = new List<string>
                {
                    message
                };

                throw new ValidationException(string.Empty, string.Empty, messages.ToList());
            }

            return returnValue;
        }

        /// <summary>
        /// Gets an entity by index
        /// </summary>
        /// <param name="jobIndex">Job Index</param>
        /// <param name="validate">Whether to validate existence</param>
        /// <returns>A job as a PJJobJCLId</returns>
        private PJJobJCLId GetByJobIndex(double jobIndex, bool validate)
        {
            // When validate is false a missing job returns null; callers must check for it.
            var returnValue = this._pjJobJCLIdRepository.Get(new PJJobJCLIdKey { Job_Index = jobIndex });
            if (validate && returnValue is null)
            {
                var errorMessage = string.Format(CultureInfo.CurrentCulture, "Job with ID: [{0}]", jobIndex);
                var message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, errorMessage);

                var messages = new List<string>
                {
                    message
                };

                throw new ValidationException(string.Empty, string.Empty, messages.ToList());
            }

            return returnValue;
        }

        /// <summary>
        /// Associates all contacts in the contact list with the specified job, unless already associated
        /// </summary>
        /// <param name="pjJobJCL">PJ Job JCL to contain the contacts</param>
        /// <param name="abContacts">Contacts list to be added for the job</param>
        /// <returns>True if success</returns>
        private bool UpdateJobContactsAndABGroupMembers(PJJobJCLId pjJobJCL, IList<string> abContacts)
        {
            if (pjJobJCL is null)
            {
                throw new ArgumentNullException(nameof(pjJobJCL));
            }

            if (abContacts is null)
            {
                throw new ArgumentNullException(nameof(abContacts));
            }

            string jobGroupContactId = pjJobJCL.Master_Job_Contact_List;
            // Contacts are handled one by one with no rollback, so an exception on a later contact
            // leaves earlier contacts already added.
            foreach (var contactId in abContacts)
            {
                Guid contactGuid;
                // Each contact ID must parse as a GUID before any lookup; the first bad ID stops
                // the whole call with a validation error.
                if (!Guid.TryParse(contactId, out contactGuid))
                {
                    var errorMessage = string.Format(CultureInfo.CurrentCulture, "Contact ID: [{0}]", contactId);
                    var message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidGeneric, errorMessage);

                    var messages = new List<string>
                    {
                        message
                    };

                    throw new ValidationException(string.Empty, string.Empty, messages.ToList());
                }

                // A contact already on the job is skipped entirely, so duplicates in the input or
                // repeated calls add nothing twice.
                var pjJobContactAlreadyExists = this._pjJobContactListRepository.GetByJobAndContact(pjJobJCL.Job_Index, contactId);

                //If PJ job contact already exists, continue to the next contact, nothing to update
                if (pjJobContactAlreadyExists is null)
                {
                    var groupKey = new ABGroupKey
                    {
                        Contact_ID = jobGroupContactId
                    };

                    // The job's master contact list group must exist as an AB group before any
                    // membership is written for it.
                    var abGroup = _abGroupRepository.Get(groupKey);
                    if (abGroup is null)
                    {
                        var errorMessage = string.Format(CultureInfo.CurrentCulture, "Job '{0}' Master JCL Group", pjJobJCL.Job);
                        var message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, errorMessage);

                        var messages = new List<string>
                        {
                            message
                        };

                        throw new ValidationException(string.Empty, string.Empty, messages.ToList());
                    }

                    var key = new ABContactKey
                    {
                        Contact_ID = contactId
                    };

                    var foundAbContact = _abContactRepository.Get(key);
                    if (foundAbContact is null)
                    {
                        var errorMessage = string.Format(CultureInfo.CurrentCulture, "Contact with ID: [{0}]", contactId);
                        var message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, errorMessage);

                        var messages = new List<string>
                        {
                            message
                        };

                        throw new ValidationException(string.Empty, string.Empty, messages.ToList());
                    }

                    var keyFactoryKey = new PJKeyFactoryKey
                    {
                        Name = "PJ Job"
                    };

                    // Each new job contact takes its sequence from the "PJ Job" key factory; a
                    // null result means no key was issued and the call fails with a validation
                    // error.
                    var keyFactoryResult = this._pjKeyFactoryRepository.IncrementIndex(keyFactoryKey);
                    if (keyFactoryResult is null)
                    {
                        var messages = new List<string>
                        {
                            "Could not generate required key for Job Contact List. Master.PJM file may be in use."
                        };

                        throw new ValidationException(string.Empty, string.Empty, messages.ToList());
                    }

                    var newPjJobContactList = new PJJobContactList();
                    // Defaults are set through the repository first, so the fields assigned after
                    // this are the only ones overriding them.
                    _pjJobContactListRepository.Initialize(newPjJobContactList);

                    newPjJobContactList.Job_Index = pjJobJCL.Job_Index;
                    newPjJobContactList.Contact_Sequence = keyFactoryResult.LastIndex;
                    newPjJobContactList.Contact_ID = foundAbContact.Contact_ID;
                    // The job contact row is added before the group member; if adding the member
                    // fails, the job contact row remains.
                    _pjJobContactListRepository.Add(newPjJobContactList);

                    var newAbGroupMember = new ABGroupMember();
                    _abGroupMemberRepository.InitializeDefaults(newAbGroupMember);

                    newAbGroupMember.Contact_ID = contactId;
                    newAbGroupMember.Group_Contact_ID = jobGroupContactId;
                    // The member copies the contact's name and type as they are now, so later
                    // changes to the contact are not reflected here.
                    newAbGroupMember.Contact_Name = foundAbContact.Contact_name;
                    newAbGroupMember.Type = foundAbContact.Type;

                    _abGroupMemberRepository.Add(newAbGroupMember);
                }
            }

            // True means only that every contact was either already present or was added; any
            // failure throws instead of returning false.
            return true;
        }
    }
}
