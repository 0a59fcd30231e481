using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Labor Service class that will be used to interact with the Labor repository class.
    /// </summary>
    public class PJFRLaborFullService : PJFRObservationServiceBase<PJFRLabor>, IPJFRLaborFullService
    {
        #region Injected Properties

        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJFRLaborRepository _pjfrLaborRepository;
        private readonly IPJFRLaborFullServiceValidator _pjfrLaborValidator;
        private readonly ILoggingService<PJFRLaborFull> _pjfrLoggingService;
        private readonly IPJJobDropdownRepository _pjJobDropdownRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        #endregion Injected Properties

        #region JCL-specific service
        private readonly IPJJCLGroupService _jclGroupService;
        #endregion

        #region Constructor

        /// <summary>
        ///     Constructor for the <see cref="PJFRLaborFullService" />
        /// </summary>
        /// <param name="pjFRLaborRepository">The labor repository.</param>
        public PJFRLaborFullService(IPJFRLaborRepository pjFRLaborRepository,
            IPJContactService pjContactService,
            IPJDocumentContactRepository pjDocumentContactRepository,
            IPJJobDropdownRepository pjJobDropdownRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJFRLaborFullServiceValidator pjFRLaborFullServiceValidator,
            ILoggingService<PJFRLaborFull> loggingService,
            IPJJCLGroupService pjJCLGroupService,
            IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository)
            : base(pjFRFieldReportParentContextRepository)
        {
            // Every dependency is required. The parent context repository goes to the base class,
            // which is used by GetFieldReportParentContext and UpdateFieldReportParent.
            _pjfrLaborRepository = pjFRLaborRepository ?? throw new ArgumentNullException(nameof(pjFRLaborRepository));
            _pjContactService = pjContactService ?? throw new ArgumentNullException(nameof(pjContactService));
            _pjDocumentContactRepository = pjDocumentContactRepository ?? throw new ArgumentNullException(nameof(pjDocumentContactRepository));
            _pjJobDropdownRepository = pjJobDropdownRepository ?? throw new ArgumentNullException(nameof(pjJobDropdownRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
            _pjfrLaborValidator = pjFRLaborFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRLaborFullServiceValidator));
            _pjfrLoggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            _jclGroupService = pjJCLGroupService ?? throw new ArgumentNullException(nameof(pjJCLGroupService));
        }

        #endregion Constructor

        #region Service Methods
        /// <summary>
        /// Returns a <see cref="PJFRLaborFull"/> containing the <see cref="Employee"/> and <see cref="Labor"/> for the specified Labor_Index
        /// </summary>
        /// <param name="key">Key for <see cref="PJFRLabor"/></param>
        /// <returns>A <see cref="PJFRLaborFull"/> for the specified Key.</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRLaborFull Get(PJFRLaborKey key)
        {
            _pjfrLaborValidator.ValidateGet(key);

            var labor = _pjfrLaborRepository.Get(key);
            if (labor == null)
            {
                // A missing labor yields null rather than an exception. Contact and parent context
                // are not looked up in that case.
                return null;
            }

            var pJContact = _pjContactService.GetContactForLabor(labor.Labor_Index);
            var fieldReportParentContext = GetFieldReportParentContext(labor.Field_Report_Index);

            return new PJFRLaborFull
            {
                Labor = labor,
                Employee = pJContact,
                FieldReportParentContext = fieldReportParentContext
            };
        }

        /// <summary>
        /// Returns a <see cref="PJFRLaborFull"/> containing the <see cref="Employee"/> and <see cref="Labor"/> for the specified Labor_Index
        /// </summary>
        /// <param name="lid">Labor_Index for <see cref="PJFRLabor"/></param>
        /// <returns>A <see cref="PJFRLaborFull"/> for the specified Key.</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRLaborFull GetByLaborIndex(double lid)
        {
            // This only wraps the index in a key, so it gets the same validation and null result
            // as Get.
            var key = new PJFRLaborKey { Labor_Index = lid };

            return Get(key);
        }

        /// <summary>
        /// Retrieves a list of <see cref="PJFRLaborFull"/> entities based on a <see cref="PJFObservationListDTO"/>
        /// </summary>
        /// <param name="observationListDTO"><see cref="PJFObservationListDTO"/> to base retrieval off of</param>
        /// <returns><see cref="PJFObservationList{PJFRLaborFull}"/> representing the paged list of <see cref="PJFRLaborFull"/> entities</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFObservationList<PJFRLaborFull> GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            _pjfrLaborValidator.ValidateGetList(observationListDTO);

            // All labor rows for the report are loaded, then sorted and paged in memory. Only the
            // rows on the returned page get a contact lookup, one call per row.
            var laborList = _pjfrLaborRepository.GetListByFieldReport(observationListDTO.frid).ToList();

            var pagedList = ApplySortingAndPaging(laborList, observationListDTO);
            var fullObservations = new Collection<PJFRLaborFull>();
            // The parent context is read once and the same instance is shared by every item on the
            // page.
            var fieldReportParentContext = GetFieldReportParentContext(observationListDTO.frid);

            foreach (var labor in pagedList.List)
            {
                fullObservations.Add(new PJFRLaborFull
                {
                    Labor = labor,
                    Employee = _pjContactService.GetContactForLabor(labor.Labor_Index),
                    FieldReportParentContext = fieldReportParentContext
                });
            }

            var fieldReportPaged = new PJFLaborListAndCount
            {
                List = fullObservations,
                TotalRowCount = pagedList.TotalRowCount
            };

            return fieldReportPaged;
        }

        /// <summary>
        /// Performs a check for in use and calls the appropriate repository delete method for the
        /// design the value passed in by <paramref name="observationDeleteDTO"/>.
        /// </summary>
        /// <param name="observationDeleteDTO"><see cref="PJFObservationDeleteDTO"/></param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            _pjfrLaborValidator.ValidateRemove(observationDeleteDTO);
            Remove(observationDeleteDTO.ObservationIndex, deletingFieldReport: false);
        }

        /// <summary>
        ///     Performs a check for in use and calls the appropriate repository delete method for the
        ///     design the value passed in by <paramref name="indexList" />.
        /// </summary>
        /// <param name="indexList"><see cref="IEnumerable{T}" /> of labor indexes to remove.</param>
        /// <param name="deletingFieldReport"><see cref="bool" />value of true if the parent field report is being deleted, false otherwise</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport)
        {
            // Every index is checked before any is removed, so one unknown index fails the whole
            // call before anything is deleted.
            indexList.ForEach(index =>
            {
                var key = new PJFRLaborKey
                {
                    Labor_Index = index,
                };

                //Validate the client knows about the Labor.
                _pjfrLaborValidator.Exists(key, true);
            });

            foreach (var index in indexList)
            {
                // The same sequence is enumerated a second time here, once for checking and once
                // for removal.
                Remove(index, deletingFieldReport);
            }
        }

        /// <summary>
        /// Performs an add or update depending on if there is an entity to update.
        /// </summary>
        /// <param name="fullEntity"><see cref="PJFRLaborFull"/> to save.</param>
        /// <returns>The value of the labor passed in after add/update with correct row id from bd.</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRLaborFull Save(PJFRLaborFull fullEntity)
        {
            _pjfrLaborValidator.ValidateSave(fullEntity);

            // An index of 0 means the labor has not been stored yet. Any other value is treated as
            // an existing row to update.
            if (!fullEntity.Labor.Labor_Index.Equals(0))
            {
                return Update(fullEntity);
            }

            return Add(fullEntity);
        }

        /// <summary>
        ///     Performs an add or update depending on if there is an entity to update.
        /// </summary>
        /// <param name="fullEntity"><see cref="PJFRLabor" /> to save.</param>
        /// <param name="isNewObservation">True if the observation is new, false if not.</param>
        /// <returns>The value of the labor passed in after add/update with correct row id from bd.</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRLaborFull Save(PJFRLaborFull fullEntity, bool isNewObservation)
        {
            if (fullEntity == null)
            {
                // This overload skips ValidateSave, so a null entity is rejected here before any
                // member is read.
                throw new ArgumentNullException(ValidationMessages.NullInvalid);
            }

            PJFRLabor fieldReportLabor = null;

            // Sync Field Report Parent Context
            if (!isNewObservation)
            {
                // Validate the client knows about the Labor.
                var key = new PJFRLaborKey
                {
                    Labor_Index = fullEntity.Labor.Labor_Index
                };

                // Stored values override what the client sent: the report index, stamps, Row_ID
                // and Row_Version. An existing labor therefore cannot be moved to another report,
                // and it is written with the stored row identity.
                fieldReportLabor = _pjfrLaborValidator.Exists(key, isNewObservation);

                fullEntity.Labor.Field_Report_Index = fieldReportLabor.Field_Report_Index;
                fullEntity.FieldReportParentContext.Field_Report_Index = fieldReportLabor.Field_Report_Index;
                fullEntity.Labor.Operator_Stamp = fieldReportLabor.Operator_Stamp;
                fullEntity.Labor.DateTimeStamp = fieldReportLabor.DateTimeStamp;
                fullEntity.Labor.Row_ID = fieldReportLabor.Row_ID;
                fullEntity.Labor.Row_Version = fieldReportLabor.Row_Version;
            }

            var fieldReportContext = GetFieldReportParentContext(fullEntity.FieldReportParentContext.Field_Report_Index);
            CopyParent(fieldReportContext, fullEntity.FieldReportParentContext);

            // For a new observation fieldReportLabor is still null here, so the validator receives
            // no stored row.
            _pjfrLaborValidator.ValidateSaveForDpp(fullEntity, fieldReportLabor);

            // Add the item
            if (isNewObservation)
            {
                return Add(fullEntity);
            }
            //update
            return Update(fullEntity);
        }
        #endregion Service Methods 

        #region Service Helper Methods
        /// <summary>
        /// Performs an Add and checks to see if PJ Document is in use first.
        /// </summary>
        /// <param name="fullEntity"><see cref="PJFRLaborFull"/> to add</param>
        /// <returns>The persisted &lt;see cref="PJFRLaborFull"/&gt;</returns>
        private PJFRLaborFull Add(PJFRLaborFull fullEntity)
        {
            //Retrieve the next available observationIndex
            var key = new PJKeyFactoryKey { Name = "PJ Document" };
            // The labor index is drawn from the shared "PJ Document" key counter. It must be
            // assigned before AddEmployee, because the document contact stores this same value as
            // both Document_Index and Labor_Key_Index.
            var keyFactoryEntry = _pjKeyFactoryRepository.IncrementIndex(key);

            fullEntity.Labor.Labor_Index = keyFactoryEntry.LastIndex;
            // The labor always takes its field report from the parent context, so any
            // Field_Report_Index set on the incoming labor is ignored on add.
            fullEntity.Labor.Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index;

            // need defaulting here for adds
            fullEntity.Labor.Row_ID = null;

            // add the related entities here
            if (fullEntity.Employee != null)
            {
                // The job must resolve from the context's Job value. The result is dereferenced
                // directly, so a job that is not found throws rather than skipping the contact.
                var jobIndex = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job).JobIndex;

                // The contact row and the job contact-list entry are written before the labor row
                // itself.
                AddEmployee(fullEntity.Employee.ABContact.Contact_ID, fullEntity.Labor.Labor_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }

            // add the labor item
            _pjfrLaborRepository.Add(fullEntity.Labor);

            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            // Re-reading through Get replaces the caller's object with the stored labor, its
            // contact and a fresh parent context. The Finalized check below and the logged entity
            // therefore reflect the saved state, not the incoming one.
            fullEntity = Get(fullEntity.Labor.PrimaryKey);

            if (fullEntity.FieldReportParentContext.Finalized)
            {
                var taskDescription = PJConstants.FieldReportLoggingConstants.GetTaskDescriptionFromEnum(PJConstants.FieldReportLoggingConstants.LogTask.Added);
                _pjfrLoggingService.LogAdd(fullEntity, taskDescription);
            }

            return fullEntity;
        }

        /// <summary>
        /// Adds a Document Contact for a labor observation
        /// </summary>
        private void AddEmployee(string contactId, double parentIndex, double frid, double jobIndex)
        {
            var entity = new PJDocumentContact
            {
                Document_Index = parentIndex,
                Contact_Usage = 18,
                Display_Sequence = 1, // we will always use index 1, since each FR Labor observation has 1 document contact
                Contact_ID = contactId,
                Document_Type = 18,
                Job_Index = jobIndex,
                FR_Key_Index = frid,
                Labor_Key_Index = parentIndex,
                Row_ID = null
            };

            _pjDocumentContactRepository.Add(entity);

            var jclModel = new PJJobJCLAddDTO()
            {
                ABContacts = new List<string>() { contactId },
                JobIndex = jobIndex
            };
            _jclGroupService.AddContactsToJob(jclModel);
        }

        /// <summary>
        /// Performs a delete and checks to see if PJ Document is in use first.
        /// </summary>
        /// <param name="observationIndex"><see cref="double"/> Index to determine what labor to remove</param>
        /// <param name="deletingFieldReport"><see cref="bool"/> value of true if the parent field report is being deleted, false if not</param>
        /// <param name="touchParent">Determines if the parent should be touched at the row level</param>
        private void Remove(double observationIndex, bool deletingFieldReport, bool touchParent = true)
        {
            // Retrieve entity so we can cascade
            var fullEntity = Get(new PJFRLaborKey { Labor_Index = observationIndex });

            // The contact row is deleted before the labor row it points to.
            if (fullEntity.Employee != null)
            {
                DeleteAndHandleInUse<PJDocumentContact, PJDocumentContactKey>(_pjDocumentContactRepository, fullEntity.Employee.PJDocumentContact.PrimaryKey);
            }

            // Remove the entity
            DeleteAndHandleInUse<PJFRLabor, PJFRLaborKey>(_pjfrLaborRepository, fullEntity.Labor.PrimaryKey);

            // The parent report is touched only after both deletes. None of the shown callers pass
            // touchParent, so it is always true from them.
            if (touchParent) { UpdateFieldReportParent(fullEntity.FieldReportParentContext); }

            // Finalized comes from the context read before the deletes.
            if (fullEntity.FieldReportParentContext.Finalized)
            {
                var taskDescription = deletingFieldReport
                    ? PJConstants.FieldReportLoggingConstants.GetTaskDescriptionFromEnum(PJConstants.FieldReportLoggingConstants.LogTask.Deleted)
                    : PJConstants.FieldReportLoggingConstants.GetTaskDescriptionFromEnum(PJConstants.FieldReportLoggingConstants.LogTask.Added);
                _pjfrLoggingService.LogRemove(fullEntity, taskDescription);
            }
        }

        /// <summary>
        /// Performs an update and checks to see if PJ Document is in use first.
        /// </summary>
        /// <param name="fullEntity"><see cref="PJFRLaborFull"/> to add</param>
        /// <returns>The persisted &lt;see cref="PJFRLaborFull"/&gt;</returns>
        private PJFRLaborFull Update(PJFRLaborFull fullEntity)
        {
            // This is read before any write so it holds the before image that LogUpdate compares
            // against the saved result.
            var existing = Get(fullEntity.Labor.PrimaryKey);

            // A null or empty Contact_ID on either side counts as no employee. Both present and
            // different reassigns the contact. Only the new one present adds a contact. Only the
            // old one present deletes it. Otherwise the contact is left alone.
            var employeeIncluded = !string.IsNullOrEmpty(existing.Employee?.ABContact?.Contact_ID);
            var toUpdateEmployeeIncluded = !string.IsNullOrEmpty(fullEntity.Employee?.ABContact?.Contact_ID);

            // if we had an Employee, and the Employees are different, update the Contact_ID on PJDocument
            if (employeeIncluded && toUpdateEmployeeIncluded && !existing.Employee.ABContact.Contact_ID.Equals(fullEntity.Employee.ABContact.Contact_ID))
            {
                // The existing document contact row is reused with the new Contact_ID, so its key
                // and Display_Sequence stay the same.
                existing.Employee.PJDocumentContact.Contact_ID = fullEntity.Employee.ABContact.Contact_ID;

                UpdateAndHandleInUse(_pjDocumentContactRepository, existing.Employee.PJDocumentContact);
                var jclModel = new PJJobJCLAddDTO()
                {
                    ABContacts = new List<string> { fullEntity.Employee.ABContact.Contact_ID },
                    JobNumber = fullEntity.FieldReportParentContext.Job
                };
                _jclGroupService.AddContactsToJob(jclModel);
            }

            else if (!employeeIncluded && toUpdateEmployeeIncluded)
            {
                var jobIndex = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job).JobIndex;

                AddEmployee(fullEntity.Employee.ABContact.Contact_ID, fullEntity.Labor.Labor_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }

            else if (employeeIncluded && !toUpdateEmployeeIncluded)
            {
                DeleteAndHandleInUse<PJDocumentContact, PJDocumentContactKey>(_pjDocumentContactRepository, existing.Employee.PJDocumentContact.PrimaryKey);
            }

            UpdateAndHandleInUse(_pjfrLaborRepository, fullEntity.Labor);
            // The parent report is updated after the labor row, using the context supplied by the
            // caller.
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            fullEntity = Get(fullEntity.Labor.PrimaryKey);

            if (fullEntity.FieldReportParentContext.Finalized)
            {
                var taskDescription = PJConstants.FieldReportLoggingConstants.GetTaskDescriptionFromEnum(PJConstants.FieldReportLoggingConstants.LogTask.Added);
                _pjfrLoggingService.LogUpdate(existing, fullEntity, taskDescription);
            }

            return fullEntity;
        }
        #endregion
    }
}
