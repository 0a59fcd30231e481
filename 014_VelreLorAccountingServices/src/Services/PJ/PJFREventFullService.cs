using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using FieldReportLoggingConstants = VelreLor.AccountingCore.Constants.PJConstants.FieldReportLoggingConstants;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJFREventFullService : PJFRObservationServiceBase<PJFREvent>, IPJFREventFullService
    {
        private const short EmployeeContactUsage = 18;
        private const short PartyInvolvedContactUsage = 19;
        private const short EventDocumentType = 16;
        private const string DocumentKeyFactoryName = "PJ Document";

        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJFREventRepository _pjfrEventRepository;
        private readonly IPJFREventFullServiceValidator _pjfrEventValidator;
        private readonly ILoggingService<PJFREventFull> _pjfrLoggingService;
        private readonly IPJJobDropdownRepository _pjJobDropdownRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly IPJJCLGroupService _jclGroupService;

        public PJFREventFullService(IPJFREventRepository pjFREventRepository,
            IPJContactService pjContactService,
            IPJDocumentContactRepository pjDocumentContactRepository,
            IPJJobDropdownRepository pjJobDropdownRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJFREventFullServiceValidator pjFREventFullServiceValidator,
            ILoggingService<PJFREventFull> loggingService,
            IPJJCLGroupService pjJCLGroupService,
            IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository) : base(pjFRFieldReportParentContextRepository)
        {
            this._pjfrEventRepository = pjFREventRepository ?? throw new ArgumentNullException("pjFREventRepository");
            this._pjContactService = pjContactService ?? throw new ArgumentNullException("pjContactService");
            this._pjDocumentContactRepository = pjDocumentContactRepository ?? throw new ArgumentNullException("pjDocumentContactRepository");
            this._pjJobDropdownRepository = pjJobDropdownRepository ?? throw new ArgumentNullException("pjJobDropdownRepository");
            this._pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException("pjKeyFactoryRepository");
            this._pjfrEventValidator = pjFREventFullServiceValidator ?? throw new ArgumentNullException("pjFREventFullServiceValidator");
            this._pjfrLoggingService = loggingService ?? throw new ArgumentNullException("loggingService");
            this._jclGroupService = pjJCLGroupService ?? throw new ArgumentNullException(nameof(pjJCLGroupService));
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFREventFull Get(PJFREventKey key)
        {
            _pjfrEventValidator.ValidateGet(key);
            var pjEvent = _pjfrEventRepository.Get(key);
            if (pjEvent == null)
            {
                return null;
            }

            var pjContactList = _pjContactService.GetContactsForEvent(pjEvent.Event_Index);

            // get parent context (need job and job type)
            var parentContext = GetFieldReportParentContext(pjEvent.Field_Report_Index);

            var pjContactFull = new PJFREventFull()
            {
                Event = pjEvent,
                Employee = pjContactList.FirstOrDefault(pjContact => pjContact.PJDocumentContact.Contact_Usage.Equals(EmployeeContactUsage)),
                PartyInvolved = pjContactList.FirstOrDefault(pjContact => pjContact.PJDocumentContact.Contact_Usage.Equals(PartyInvolvedContactUsage)),
                FieldReportParentContext = parentContext
            };

            return pjContactFull;
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFREventFull GetByEventIndex(double eid)
        {
            return Get(new PJFREventKey() { Event_Index = eid });
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFObservationList<PJFREventFull> GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            _pjfrEventValidator.ValidateGetList(observationListDTO);

            var pjFREvents = _pjfrEventRepository.GetListByFieldReport(observationListDTO.frid).ToList();
            var pjFrEventListWithCount = ApplySortingAndPaging(pjFREvents, observationListDTO);

            var pjEventList = new Collection<PJFREventFull>();
            var parentContext = GetFieldReportParentContext(observationListDTO.frid);
            foreach (var pjFREvent in pjFrEventListWithCount.List)
            {
                var pjContactList = _pjContactService.GetContactsForEvent(pjFREvent.Event_Index);

                pjEventList.Add(new PJFREventFull()
                {
                    Event = pjFREvent,
                    Employee = pjContactList.FirstOrDefault(pjContact => pjContact.PJDocumentContact.Contact_Usage.Equals(EmployeeContactUsage)),
                    PartyInvolved = pjContactList.FirstOrDefault(pjContact => pjContact.PJDocumentContact.Contact_Usage.Equals(PartyInvolvedContactUsage)),
                    FieldReportParentContext = parentContext
                });
            }

            var pjFrEvents = new PJFEventListAndCount
            {
                List = pjEventList,
                TotalRowCount = pjFrEventListWithCount.TotalRowCount
            };
            return pjFrEvents;
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            _pjfrEventValidator.ValidateRemove(observationDeleteDTO);
            // A single delete never passes deletingFieldReport, so a finalized report logs it
            // under the View task.
            Remove(observationDeleteDTO.ObservationIndex, false);
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport)
        {
            // Every index is checked before any is removed, so one missing event stops the whole
            // batch before anything is deleted.
            indexList.ForEach((index) => { _pjfrEventValidator.Exists(new PJFREventKey { Event_Index = index }, true); });

            // The list is enumerated twice, once to validate and once to delete, so a lazy
            // sequence that yields different items the second time could delete items that were
            // never checked.
            foreach (var pEventIndex in indexList)
            {
                Remove(pEventIndex, deletingFieldReport);
            }
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFREventFull Save(PJFREventFull fullEntity)
        {
            _pjfrEventValidator.ValidateSave(fullEntity);
            // An Event_Index of exactly 0 marks a new event; any other value, including a negative
            // one, takes the update path.
            return fullEntity.Event.Event_Index.Equals(0d) ? Add(fullEntity) : Update(fullEntity);
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFREventFull Save(PJFREventFull fullEntity, bool isNewObservation)
        {
            if (fullEntity is null) throw new ArgumentNullException(nameof(fullEntity));
            // Null unless this is an update; a new observation passes null to ValidateSaveForDpp
            // since there is no stored event to compare against.
            PJFREvent origEvent = null;
            if (!isNewObservation)
            {
                // we don't want to un-set the parent index accidently if its not passed with the request, so look up original object here.
                origEvent = _pjfrEventValidator.Exists(new PJFREventKey { Event_Index = fullEntity.Event.Event_Index }, false);
                // now we can ignore the parent index from the request entirely when its an update.
                fullEntity.Event.Field_Report_Index = origEvent.Field_Report_Index;
                // The parent context must carry the same stored index, because the parent lookup
                // below and UpdateFieldReportParent both read the index from the context, not from
                // the event.
                fullEntity.FieldReportParentContext.Field_Report_Index = origEvent.Field_Report_Index;
                // Stamps, Row_ID and Row_Version come from the stored row so a request that omits
                // them cannot overwrite them; Row_Version also has to match the database for the
                // update to line up with the current row.
                fullEntity.Event.Operator_Stamp = origEvent.Operator_Stamp;
                fullEntity.Event.DateTimeStamp = origEvent.DateTimeStamp;
                fullEntity.Event.Row_ID = origEvent.Row_ID;
                fullEntity.Event.Row_Version = origEvent.Row_Version;
            }

            //get original parent context so we can copy over missing parent properties if needed.
            var fullParentContext = GetFieldReportParentContext(fullEntity.FieldReportParentContext.Field_Report_Index);
            // Fills in parent properties the request left out, so later steps that read Job or
            // Finalized from the context see the stored report's values.
            CopyParent(fullParentContext, fullEntity.FieldReportParentContext);

            // ignore the child index from request as we have now looked it up to ensure its correct. if child doesnt exist it will be caught by validation.
            _pjfrEventValidator.ValidateSaveForDpp(fullEntity, origEvent);

            return isNewObservation ? Add(fullEntity) : Update(fullEntity);
        }

        #region Private Methods

        [SageRequiredPermission(Task = "MP > Field Reports")]
        private PJFREventFull Add(PJFREventFull fullEntity)
        {
            // grab new index from factory
            var eventKeyIndex = new PJKeyFactoryKey {Name = DocumentKeyFactoryName};
            // Event indexes come from the shared "PJ Document" key factory, so each call uses up
            // one index even if a later step fails.
            var keyFactory = _pjKeyFactoryRepository.IncrementIndex(eventKeyIndex);

            // set event index and parent index
            fullEntity.Event.Event_Index = keyFactory.LastIndex;
            fullEntity.Event.Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index;
            // Cleared so a Row_ID sent by the caller is not written onto the new row.
            fullEntity.Event.Row_ID = null;
            // Throws a NullReferenceException if the job on the parent context has no dropdown
            // entry, and this happens before any contact or event row is written.
            var jobIndex = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job).JobIndex;

            // create the pj document contact/s and add/create JCL record if one does not exist.
            if (!string.IsNullOrEmpty(fullEntity.Employee?.ABContact?.Contact_ID))
            {
                AddEmployee(fullEntity.Employee.ABContact.Contact_ID, fullEntity.Event.Event_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }

            if (!string.IsNullOrEmpty(fullEntity.PartyInvolved?.ABContact?.Contact_ID))
            {
                AddPartyInvolved(fullEntity.PartyInvolved.ABContact.Contact_ID, fullEntity.Event.Event_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }

            // add new object to db
            _pjfrEventRepository.Add(fullEntity.Event);

            // update parent record and update (touch all children)
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            // Re-get the added object out of the DB since its value may have been changed by a
            // trigger meaning the Row_Version attribute is no longer in sync with the database.
            var newlyAddedFullEvent = Get(fullEntity.Event.PrimaryKey);

            // Changes are logged only once the report is finalized; edits to a draft report leave
            // no log entry.
            if (newlyAddedFullEvent.FieldReportParentContext.Finalized)
            {
                var linesAffected = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.View);
                _pjfrLoggingService.LogAdd(newlyAddedFullEvent, linesAffected);
            }

            return newlyAddedFullEvent;
        }

        private void AddEmployee(string contactId, double parentIndex, double frid, double jobIndex)
        {
             AddPJDocumentContactAndUpdateJCL(contactId, parentIndex, frid, jobIndex, EmployeeContactUsage);
        }

        private void AddPartyInvolved(string contactId, double parentIndex, double frid, double jobIndex)
        {
             AddPJDocumentContactAndUpdateJCL(contactId, parentIndex, frid, jobIndex, PartyInvolvedContactUsage);
        }

        private void AddPJDocumentContactAndUpdateJCL(string contactId, double parentIndex, double frid, double jobIndex, short contactUsage)
        {
            // After we have create the document contact then create a JCL association record
            var newContact = new PJDocumentContact
            {
                Document_Index = parentIndex,
                Contact_Usage = contactUsage,
                Display_Sequence = 1,
                // need these non optional values
                Contact_ID = contactId,
                Document_Type = EventDocumentType,
                Job_Index = jobIndex,
                FR_Key_Index = frid,
                Event_Key_Index = parentIndex
            };
            _pjDocumentContactRepository.Add(newContact);

            // The contact is added to the job's contact list after the document contact row is
            // written; whether this adds a duplicate for a contact already on the job is decided
            // by the JCL service.
            _jclGroupService.AddContactsToJob(
                new PJJobJCLAddDTO { ABContacts = new List<string> { contactId }, JobIndex = jobIndex });
        }

        private void Remove(double observationIndex, bool deletingFieldReport, bool touchParent = true)
        {
            // Throws a NullReferenceException if the event no longer exists, because Get returns
            // null; RemoveList checks existence first, while the single Remove relies on
            // ValidateRemove.
            var fullEntity = Get(new PJFREventKey { Event_Index = observationIndex });

            // Child contact rows are deleted before the event row they point to.
            if (fullEntity.Employee != null)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, fullEntity.Employee.PJDocumentContact.PrimaryKey);
            }

            if (fullEntity.PartyInvolved != null)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, fullEntity.PartyInvolved.PJDocumentContact.PrimaryKey);
            }

            DeleteAndHandleInUse(_pjfrEventRepository, fullEntity.Event.PrimaryKey);

            if (touchParent)
            {
                // update the parent field report record (touch all children)
                UpdateFieldReportParent(fullEntity.FieldReportParentContext);
            }

            // The finalized flag comes from the snapshot taken before the delete, so the log sees
            // the report as it was when the delete started.
            if (fullEntity.FieldReportParentContext.Finalized)
            {
                // Deletes caused by removing the whole field report are logged under the Delete
                // task; all other deletes are logged under View.
                var linesAffected = deletingFieldReport ? FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Delete)
                     : FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.View);
                _pjfrLoggingService.LogRemove(fullEntity, linesAffected);
            }
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        private PJFREventFull Update(PJFREventFull fullEntity)
        {
            // Retrieve the full entity from the DB first.
            // This enables us to be selective about which properties will be updated, and to avoid updating unnecessarily.
            // This may be less performant generally, but enables us to use centralized
            // dataspy logging in cases where an entity update needs to touch a parent record as well as the original entity being updated,
            // where only one of the two actually changed properties.  The centralized logging takes a before and after snapshot
            // of the database.  If we don't refrain from updating things unncessarily, the logging will say everything was modified
            // when it was really only a subset of the entity or sub-entities that changed.
            var origFullEntity = Get(fullEntity.Event.PrimaryKey);

            // A contact counts as present only when its AB Contact_ID is non-empty; a contact
            // object with an empty ID is treated as absent, and its stored row is deleted.
            var newPartyInvolved = !string.IsNullOrEmpty(fullEntity.PartyInvolved?.ABContact?.Contact_ID);
            var existsPartyInvolved = !string.IsNullOrEmpty(origFullEntity.PartyInvolved?.ABContact?.Contact_ID);
            var newEmployee = !string.IsNullOrEmpty(fullEntity.Employee?.ABContact?.Contact_ID);
            var existsEmployee = !string.IsNullOrEmpty(origFullEntity.Employee?.ABContact?.Contact_ID);

            var jobIndex = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job).JobIndex;

            // Update PJ Document Contact if both exists for Employee
            if (existsEmployee && newEmployee && !origFullEntity.Employee.ABContact.Contact_ID.Equals(fullEntity.Employee.ABContact.Contact_ID))
            {
                // The stored row is reused and only its Contact_ID is changed, which keeps its
                // key, usage and sequence.
                origFullEntity.Employee.PJDocumentContact.Contact_ID = fullEntity.Employee.ABContact.Contact_ID;
                UpdateAndHandleInUse(_pjDocumentContactRepository, origFullEntity.Employee.PJDocumentContact);

                // Here the job is passed by JobNumber, while the add path passes JobIndex.
                _jclGroupService.AddContactsToJob(
                    new PJJobJCLAddDTO { ABContacts = new List<string> { fullEntity.Employee.ABContact.Contact_ID }, JobNumber = fullEntity.FieldReportParentContext.Job });
            }

            // Add PJ Document Contact if only the new one exists
            if (!existsEmployee && newEmployee)
            {
                AddEmployee(fullEntity.Employee.ABContact.Contact_ID, fullEntity.Event.Event_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }

            // Delete PJ Document Contact if only the orig one exists
            if (existsEmployee && !newEmployee)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, origFullEntity.Employee.PJDocumentContact.PrimaryKey);
            }

            // Update PJ Document Contact if both exists for Party Involved
            if (existsPartyInvolved && newPartyInvolved && !origFullEntity.PartyInvolved.ABContact.Contact_ID.Equals(fullEntity.PartyInvolved.ABContact.Contact_ID))
            {
                origFullEntity.PartyInvolved.PJDocumentContact.Contact_ID = fullEntity.PartyInvolved.ABContact.Contact_ID;
                UpdateAndHandleInUse(_pjDocumentContactRepository, origFullEntity.PartyInvolved.PJDocumentContact);

                _jclGroupService.AddContactsToJob(
                    new PJJobJCLAddDTO { ABContacts = new List<string> { fullEntity.PartyInvolved.ABContact.Contact_ID }, JobNumber = fullEntity.FieldReportParentContext.Job });
            }

            // Add PJ Document Contact if only the new one exists
            if (!existsPartyInvolved && newPartyInvolved)
            {
                AddPartyInvolved(fullEntity.PartyInvolved.ABContact.Contact_ID, fullEntity.Event.Event_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }

            // Delete PJ Document Contact if only the orig one exists
            if (existsPartyInvolved && !newPartyInvolved)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, origFullEntity.PartyInvolved.PJDocumentContact.PrimaryKey);
            }

            // update the Event object
            UpdateAndHandleInUse(_pjfrEventRepository, fullEntity.Event);

            // update the parent record (touch all children)
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            // Re-get the updated object out of the DB since its value may have been changed by a
            // trigger meaning the Row_Version attribute is no longer in sync with the database.
            var newFullEntity = Get(fullEntity.Event.PrimaryKey);

            // Logged with the snapshots from before and after the update, so only fields that
            // really changed show up as modified.
            if (newFullEntity.FieldReportParentContext.Finalized)
            {
                var linesAffected = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.View);
                _pjfrLoggingService.LogUpdate(origFullEntity, newFullEntity, linesAffected);
            }
            return newFullEntity;
        }

        #endregion

    }
}
