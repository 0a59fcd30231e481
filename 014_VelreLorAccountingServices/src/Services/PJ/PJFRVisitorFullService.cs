/*
 * Loads, lists, saves and deletes visitor observations of a field report, together with up to
 * three linked contacts: visiting company, person visited and internal follow-up. Each linked
 * contact is a document contact row, and its Contact_Usage value tells which role it fills. Get is
 * the single read path, combining the visitor row, its contacts and the parent field report
 * context. Add, Update and Remove call Get to reload state before or after they write. After each
 * write the parent report is updated, and when that report is finalized the change is logged with
 * a task description.
 */
using Microsoft.Practices.ObjectBuilder2;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Services.Common;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using static VelreLor.AccountingCore.Constants.PJConstants;
using static VelreLor.AccountingCore.Constants.PJConstants.FieldReportLoggingConstants;
using static VelreLor.AccountingCore.Constants.PJTableNameByKeyTypeConstants;
using VelreLor.AccountingCore.DatabaseHelpers;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJFRVisitorFullService : PJFRObservationServiceBase<PJFRVisitor>, IPJFRVisitorFullService
    {
        private readonly IPJContactService _pjContactService;

        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;

        private readonly ILoggingService<PJFRVisitorFull> _pjfrLoggingService;

        private readonly IPJFRVisitorRepository _pjfrVisitorRepository;

        private readonly IPJFRVisitorFullServiceValidator _pjfrVisitorValidator;

        private readonly IPJJobDropdownRepository _pjJobDropdownRepository;

        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;

        private readonly IPJJCLGroupService _jclGroupService;

        /// <summary>
        /// Each dependency except the parent context repository is checked for null here and throws
        /// ArgumentNullException. That repository goes straight to the base constructor.
        /// </summary>
        public PJFRVisitorFullService(IPJFRVisitorRepository pjFRVisitorRepository, IPJContactService pjContactService, IPJDocumentContactRepository pjDocumentContactRepository, IPJJobDropdownRepository pjJobDropdownRepository, IPJKeyFactoryRepository pjKeyFactoryRepository, IPJFRVisitorFullServiceValidator pjFRVisitorFullServiceValidator, ILoggingService<PJFRVisitorFull> loggingService, IPJJCLGroupService pjJCLGroupService, IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository) : base(pjFRFieldReportParentContextRepository)
        {
            _pjfrVisitorRepository = pjFRVisitorRepository ?? throw new ArgumentNullException(nameof(pjFRVisitorRepository));
            _pjContactService = pjContactService ?? throw new ArgumentNullException(nameof(pjContactService));
            _pjDocumentContactRepository = pjDocumentContactRepository ?? throw new ArgumentNullException(nameof(pjDocumentContactRepository));
            _pjJobDropdownRepository = pjJobDropdownRepository ?? throw new ArgumentNullException(nameof(pjJobDropdownRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
            _pjfrVisitorValidator = pjFRVisitorFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRVisitorFullServiceValidator));
            _pjfrLoggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            _jclGroupService = pjJCLGroupService ?? throw new ArgumentNullException(nameof(pjJCLGroupService));
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRVisitorFull Get(PJFRVisitorKey key)
        {
            // The validator runs before any read. A visitor row that is not found returns null
            // rather than a partly filled object.
            _pjfrVisitorValidator.ValidateGet(key);
            PJFRVisitor visitor = _pjfrVisitorRepository.Get(key);
            if (visitor == null)
            {
                return null;
            }

            // All contacts of the visitor come back in one call, and each role is picked by its
            // Contact_Usage code. A role with no row stays null. If several rows share a usage,
            // only the first one returned is used.
            IEnumerable<PJContact> contacts = _pjContactService.GetContactsForVisitor(visitor.Visitor_Index);
            PJFRFieldReportParentContext parentContext = GetFieldReportParentContext(visitor.Field_Report_Index);

            var fullVisitor = new PJFRVisitorFull
            {
                Visitor = visitor,
                VisitingCompany = contacts.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJDocumentContactContactUsageEnum.VisitorVisitingFrom)),
                PersonVisited = contacts.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJDocumentContactContactUsageEnum.VisitorPerson)),
                InternalFollowUpContact = contacts.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJDocumentContactContactUsageEnum.VisitorInternalFollowUp)),
                FieldReportParentContext = parentContext
            };
            return fullVisitor;
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRVisitorFull GetByVisitorIndex(double vid)
        {
            // The key carries only Visitor_Index, so for example vid 42 becomes Get on a key whose
            // Visitor_Index is 42.
            return Get(new PJFRVisitorKey() { Visitor_Index = vid });
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFObservationList<PJFRVisitorFull> GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            _pjfrVisitorValidator.ValidateGetList(observationListDTO);

            // Every visitor of the report is loaded first. Sorting and paging are then applied to
            // that in-memory list, and TotalRowCount is copied from the paged result.
            List<PJFRVisitor> visitorList = _pjfrVisitorRepository.GetListByFieldReport(observationListDTO.frid).ToList();
            PJFObservationList<PJFRVisitor> visitorListAndCount = ApplySortingAndPaging(visitorList, observationListDTO);

            Collection<PJFRVisitorFull> visitorFullList = new Collection<PJFRVisitorFull>();
            // The parent context depends only on the report index, so it is read once and shared
            // by every entry on the page.
            PJFRFieldReportParentContext parentContext = GetFieldReportParentContext(observationListDTO.frid);
            foreach (PJFRVisitor visitor in visitorListAndCount.List)
            {
                // One contact lookup is made per visitor on the page, so the cost grows with page
                // size.
                IEnumerable<PJContact> contacts = _pjContactService.GetContactsForVisitor(visitor.Visitor_Index);

                var fullVisitor = new PJFRVisitorFull
                {
                    Visitor = visitor,
                    VisitingCompany = contacts.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJDocumentContactContactUsageEnum.VisitorVisitingFrom)),
                    PersonVisited = contacts.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJDocumentContactContactUsageEnum.VisitorPerson)),
                    InternalFollowUpContact = contacts.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJDocumentContactContactUsageEnum.VisitorInternalFollowUp)),
                    FieldReportParentContext = parentContext
                };

                visitorFullList.Add(fullVisitor);
            }

            // The concrete list type is returned as PJFObservationList<PJFRVisitorFull>, and only
            // its List and TotalRowCount are filled.
            var observationList = new PJFVisitorListAndCount();
            observationList.List = visitorFullList;
            observationList.TotalRowCount = visitorListAndCount.TotalRowCount;
            return observationList;
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            _pjfrVisitorValidator.ValidateRemove(observationDeleteDTO);
            // deletingFieldReport is false here, so a finalized report logs the removal under the
            // Observation task.
            Remove(observationDeleteDTO.ObservationIndex, false);
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport)
        {
            // Every index goes to the validator before any deletion starts. If the validator
            // throws for one index, nothing in the batch has been removed yet.
            indexList.ForEach((index) =>
            {
                PJFRVisitorKey key = new PJFRVisitorKey() { Visitor_Index = index };
                _pjfrVisitorValidator.Exists(key, true);
            });
            // Each visitor is then removed one at a time, with its own contact deletions, parent
            // update and possible log entry.
            foreach (double visitorIndex in indexList)
            {
                Remove(visitorIndex, deletingFieldReport);
            }
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRVisitorFull Save(PJFRVisitorFull fullEntity)
        {
            _pjfrVisitorValidator.ValidateSave(fullEntity);
            // A Visitor_Index of 0 marks a new visitor and goes to Add. Any other value goes to
            // Update.
            if (!fullEntity.Visitor.Visitor_Index.Equals(0))
            {
                return Update(fullEntity);
            }
            else
            {
                return Add(fullEntity);
            }
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRVisitorFull Save(PJFRVisitorFull fullEntity, bool isNewObservation)
        {
            // Unlike the other overload, the caller states whether the observation is new, and the
            // index value does not decide the path.
            if (fullEntity == null)
            {
                throw new ArgumentNullException(nameof(fullEntity));
            }

            PJFRVisitor dbObservation = null;
            // For an existing observation, the stored row supplies the report index, operator
            // stamp, date-time stamp, Row_ID and Row_Version. The caller's values for these fields
            // are overwritten.
            if (!isNewObservation)
            {
                PJFRVisitorKey key = new PJFRVisitorKey() { Visitor_Index = fullEntity.Visitor.Visitor_Index };
                // With false as its second argument, the validator's Exists call returns the
                // stored row. That row is later passed to ValidateSaveForDpp.
                dbObservation = _pjfrVisitorValidator.Exists(key, false);
                fullEntity.Visitor.Field_Report_Index = dbObservation.Field_Report_Index;
                fullEntity.FieldReportParentContext.Field_Report_Index = dbObservation.Field_Report_Index;
                fullEntity.Visitor.Operator_Stamp = dbObservation.Operator_Stamp;
                fullEntity.Visitor.DateTimeStamp = dbObservation.DateTimeStamp;
                fullEntity.Visitor.Row_ID = dbObservation.Row_ID;
                fullEntity.Visitor.Row_Version = dbObservation.Row_Version;
            }
            // The stored parent context for the report index and the caller's context are both
            // passed to CopyParent before validation.
            CopyParent(GetFieldReportParentContext(fullEntity.FieldReportParentContext.Field_Report_Index), fullEntity.FieldReportParentContext);
            // dbObservation is still null on the new-observation path.
            _pjfrVisitorValidator.ValidateSaveForDpp(fullEntity, dbObservation);
            if (!isNewObservation)
            {
                return Update(fullEntity);
            }
            else
            {
                return Add(fullEntity);
            }
        }

        private PJFRVisitorFull Add(PJFRVisitorFull fullEntity)
        {
            // The next index comes from the key factory entry named "PJ Document". Its LastIndex
            // after incrementing becomes both the visitor index and the document index of every
            // contact row added below.
            PJKeyFactoryKey key = new PJKeyFactoryKey() { Name = "PJ Document" };
            PJKeyFactory keyFactory = _pjKeyFactoryRepository.IncrementIndex(key);
            fullEntity.Visitor.Visitor_Index = keyFactory.LastIndex;
            // The visitor is tied to the report given in the parent context, not to any report
            // index the caller set on the visitor itself.
            fullEntity.Visitor.Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index;
            // make sure row_id is null, so that a new row_id can be assigned by the DB
            fullEntity.Visitor.Row_ID = null;

            // The job index is looked up from the parent context's job number. It is stamped on
            // every contact row and used to extend the job's contact list.
            double jobIndex = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job).JobIndex;
            // A role is added only when its contact has a Contact_ID. These contact rows are
            // written before the visitor row itself.
            if (fullEntity.VisitingCompany?.ABContact?.Contact_ID != null)
            {
                AddVisitingCompany(fullEntity.VisitingCompany.ABContact.Contact_ID, fullEntity.Visitor.Visitor_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }
            if (fullEntity.PersonVisited?.ABContact?.Contact_ID != null)
            {
                AddPersonVisited(fullEntity.PersonVisited.ABContact.Contact_ID, fullEntity.Visitor.Visitor_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }
            if (fullEntity.InternalFollowUpContact?.ABContact?.Contact_ID != null)
            {
                AddInternalFollowUpContact(fullEntity.InternalFollowUpContact.ABContact.Contact_ID, fullEntity.Visitor.Visitor_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }

            // After the visitor row is added and the parent updated, Get reloads the observation.
            // The returned object therefore holds the stored contacts and parent context.
            _pjfrVisitorRepository.Add(fullEntity.Visitor);
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);
            var newVisitor = Get(fullEntity.Visitor.PrimaryKey);
            // The add is logged only for a finalized report, using the reloaded observation.
            if (fullEntity.FieldReportParentContext.Finalized)
            {
                string taskDescription = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(LogTask.Observation);
                _pjfrLoggingService.LogAdd(newVisitor, taskDescription);
            }

            return newVisitor;
        }

        private void AddInternalFollowUpContact(string contactId, double parentIndex, double frid, double jobIndex)
        {
            short contactUsage = (short)PJDocumentContactContactUsageEnum.VisitorInternalFollowUp;
            AddPJDocumentContactAndUpdateJobContactList(contactId, parentIndex, frid, jobIndex, contactUsage);
        }

        private void AddPersonVisited(string contactId, double parentIndex, double frid, double jobIndex)
        {
            short contactUsage = (short)PJDocumentContactContactUsageEnum.VisitorPerson;
            AddPJDocumentContactAndUpdateJobContactList(contactId, parentIndex, frid, jobIndex, contactUsage);
        }

        /// <summary>
        /// Each call writes one document contact row with Display_Sequence 1 and Document_Type
        /// Visitor. The visitor index goes into both Document_Index and Visitor_Key_Index. The
        /// contact is then added to the job's contact list by job index.
        /// </summary>
        private void AddPJDocumentContactAndUpdateJobContactList(string contactId, double parentIndex, double frid, double jobIndex, short contactUsage)
        {
            PJDocumentContact newContact = new PJDocumentContact
            {
                Document_Index = parentIndex,
                Contact_Usage = contactUsage,
                Display_Sequence = 1,
                Contact_ID = contactId,
                Document_Type = (short)PJDocumentTypeEnum.Visitor,
                Job_Index = jobIndex,
                FR_Key_Index = frid,
                Visitor_Key_Index = parentIndex
            };
            _pjDocumentContactRepository.Add(newContact);
            _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO { ABContacts = new List<string> { contactId }, JobIndex = jobIndex });
        }

        private void AddVisitingCompany(string contactId, double parentIndex, double frid, double jobIndex)
        {
            short contactUsage = (short)PJDocumentContactContactUsageEnum.VisitorVisitingFrom;
            AddPJDocumentContactAndUpdateJobContactList(contactId, parentIndex, frid, jobIndex, contactUsage);
        }

        /// <summary>
        /// The full observation is loaded first, so its contact rows can be found through their
        /// document contact keys. Those contact rows are deleted before the visitor row.
        /// </summary>
        private void Remove(double observationIndex, bool deletingFieldReport, bool touchParent = true)
        {
            PJFRVisitorFull dbObservation = Get(new PJFRVisitorKey { Visitor_Index = observationIndex });
            if (dbObservation.InternalFollowUpContact != null)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, dbObservation.InternalFollowUpContact.PJDocumentContact.PrimaryKey);
            }
            if (dbObservation.PersonVisited != null)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, dbObservation.PersonVisited.PJDocumentContact.PrimaryKey);
            }
            if (dbObservation.VisitingCompany != null)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, dbObservation.VisitingCompany.PJDocumentContact.PrimaryKey);
            }
            DeleteAndHandleInUse(_pjfrVisitorRepository, dbObservation.Visitor.PrimaryKey);
            // touchParent defaults to true, and when it is true the parent report is updated with
            // the context loaded before deletion.
            if (touchParent)
            {
                UpdateFieldReportParent(dbObservation.FieldReportParentContext);
            }
            // The finalized flag comes from the context read before deletion. The task is
            // DeleteFieldReport when a whole report is being deleted and Observation otherwise.
            if (dbObservation.FieldReportParentContext.Finalized)
            {
                string taskDescription = deletingFieldReport ? FieldReportLoggingConstants.GetTaskDescriptionFromEnum(LogTask.DeleteFieldReport)
                    : FieldReportLoggingConstants.GetTaskDescriptionFromEnum(LogTask.Observation);
                _pjfrLoggingService.LogRemove(dbObservation, taskDescription);
            }
        }

        private PJFRVisitorFull Update(PJFRVisitorFull fullEntity)
        {
            // The stored state is loaded before any change. It serves both as the baseline for
            // comparing contacts and as the "before" value for LogUpdate.
            PJFRVisitorFull dbVisitor = Get(fullEntity.Visitor.PrimaryKey);

            double jobIndex = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job).JobIndex;
            // VisitorFullUpdateContact changes or deletes an existing contact row itself. It
            // returns true only when a role that had no contact now has one, and in that case a
            // new row is added here.
            if (VisitorFullUpdateContact(dbVisitor.VisitingCompany, fullEntity.VisitingCompany, fullEntity.FieldReportParentContext.Job))
            {
                AddVisitingCompany(fullEntity.VisitingCompany.ABContact.Contact_ID, fullEntity.Visitor.Visitor_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }
            if (VisitorFullUpdateContact(dbVisitor.PersonVisited, fullEntity.PersonVisited, fullEntity.FieldReportParentContext.Job))
            {
                AddPersonVisited(fullEntity.PersonVisited.ABContact.Contact_ID, fullEntity.Visitor.Visitor_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }
            if (VisitorFullUpdateContact(dbVisitor.InternalFollowUpContact, fullEntity.InternalFollowUpContact, fullEntity.FieldReportParentContext.Job))
            {
                AddInternalFollowUpContact(fullEntity.InternalFollowUpContact.ABContact.Contact_ID, fullEntity.Visitor.Visitor_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }

            // The visitor row is written after the contacts. The parent is then updated and the
            // observation reloaded, so the log and the caller see stored values.
            UpdateAndHandleInUse(_pjfrVisitorRepository, fullEntity.Visitor);
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);
            var updatedVisitor = Get(fullEntity.Visitor.PrimaryKey);
            // The finalized check uses the reloaded parent context, not the one the caller passed
            // in.
            if (updatedVisitor.FieldReportParentContext.Finalized)
            {
                string taskDescription = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(LogTask.Observation);
                _pjfrLoggingService.LogUpdate(dbVisitor, updatedVisitor, taskDescription);
            }

            return updatedVisitor;
        }

        /// <summary>
        /// Compares one role's stored and incoming contacts, treating a null or empty Contact_ID as
        /// absent. If both are present and differ, for example stored "A" and incoming "B", the
        /// existing row is rewritten to "B" and false is returned. If the IDs are equal, or both
        /// are absent, nothing happens and false is returned. If only the incoming one is present,
        /// true is returned so the caller adds a row. If only the stored one is present, its row is
        /// deleted.
        /// </summary>
        private bool VisitorFullUpdateContact(PJContact dbContact, PJContact updateContact, string jcJob)
        {
            bool existing = (!string.IsNullOrEmpty(dbContact?.ABContact?.Contact_ID));
            bool update = (!string.IsNullOrEmpty(updateContact?.ABContact?.Contact_ID));

            if (existing && update) //if existing and update
            {
                if (!dbContact.ABContact.Contact_ID.Equals(updateContact.ABContact.Contact_ID))
                {
                    // The existing document contact row is reused: only its Contact_ID changes, so
                    // its key and other fields are kept.
                    dbContact.PJDocumentContact.Contact_ID = updateContact.ABContact.Contact_ID;
                    UpdateAndHandleInUse(_pjDocumentContactRepository, dbContact.PJDocumentContact);
                    // On this path the contact is added to the job by job number, while new rows
                    // add it by job index.
                    _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO
                    {
                        ABContacts = new List<string> { dbContact.PJDocumentContact.Contact_ID },
                        JobNumber = jcJob
                    });
                }
            }
            else if ((!existing) && update) //if doesn't exist and update
            {
                return true;
            }
            else if (existing && !(update)) //if existing and not update
            {
                //delete
                DeleteAndHandleInUse(_pjDocumentContactRepository, dbContact.PJDocumentContact.PrimaryKey);
            }
            return false;
        }
    }
}
