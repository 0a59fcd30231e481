using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using static VelreLor.AccountingCore.Constants.PJConstants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJFREquipmentFullService : PJFRObservationServiceBase<PJFREquipment>, IPJFREquipmentFullService
    {
        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJFREquipmentRepository _pjfrEquipmentRepository;
        private readonly IPJFREquipmentFullServiceValidator _pjfrEquipmentValidator;

        private readonly ILoggingService<PJFREquipmentFull> _pjfrLoggingService;
        private readonly IPJJobDropdownRepository _pjJobDropdownRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly IPJJCLGroupService _jclGroupService;

        public PJFREquipmentFullService(
            IPJFREquipmentRepository pjFREquipmentRepository,
            IPJContactService pjContactService,
            IPJDocumentContactRepository pjDocumentContactRepository,
            IPJJobDropdownRepository pjJobDropdownRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJFREquipmentFullServiceValidator pjFREquipmentFullServiceValidator,
            ILoggingService<PJFREquipmentFull> loggingService,
            IPJJCLGroupService pjJCLGroupService, IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository)
            : base(pjFRFieldReportParentContextRepository)
        {
            // Every dependency is required; a null one fails at construction rather than at first
            // use.
            _pjfrEquipmentRepository = pjFREquipmentRepository ?? throw new ArgumentNullException(nameof(pjFREquipmentRepository));
            _pjContactService = pjContactService ?? throw new ArgumentNullException(nameof(pjContactService));
            _pjDocumentContactRepository = pjDocumentContactRepository ?? throw new ArgumentNullException(nameof(pjDocumentContactRepository));
            _pjJobDropdownRepository = pjJobDropdownRepository ?? throw new ArgumentNullException(nameof(pjJobDropdownRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
            _pjfrEquipmentValidator = pjFREquipmentFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFREquipmentFullServiceValidator));
            _pjfrLoggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            _jclGroupService = pjJCLGroupService ?? throw new ArgumentNullException(nameof(pjJCLGroupService));
        }

        /// <summary>
        ///     Gets a <see cref="PJFREquipmentFull" />
        /// </summary>
        /// <param name="key">The key of the entity to look for.</param>
        /// <returns>The <see cref="PJFREquipmentFull" /> entity</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFREquipmentFull Get(PJFREquipmentKey key)
        {
            // Validation runs before the lookup; a missing row is reported as null rather than as
            // an error.
            _pjfrEquipmentValidator.ValidateGet(key);
            
            var foundEntity = _pjfrEquipmentRepository.Get(key);
            if (foundEntity == null)
            {
                return null;
            }
            
            // The renting party and the parent report context are loaded separately and combined
            // with the equipment row into one result.
            var rentingParty = _pjContactService.GetContactForEquipment(foundEntity.Equipment_Index);
            var fieldReportParentContext = GetFieldReportParentContext(foundEntity.Field_Report_Index);
            return new PJFREquipmentFull
            {
                Equipment = foundEntity,
                RentingParty = rentingParty,
                FieldReportParentContext = fieldReportParentContext
            };
        }

        /// <summary>
        ///     Gets a <see cref="PJFREquipmentFull" />
        /// </summary>
        /// <param name="eid">Equipment Index of the equipment</param>
        /// <returns>The <see cref="PJFREquipmentFull" /> entity</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFREquipmentFull GetByEquipmentIndex(double eid)
        {
            return Get(new PJFREquipmentKey() { Equipment_Index = eid });
        }

        /// <summary>
        ///     Gets a list of PJFrEquip child <see cref="PJFREquipmentFull" /> entities
        ///     where <see cref="PJFREquipment.Field_Report_Index" /> relates to parent
        /// </summary>
        /// <returns>
        ///     A list of <see cref="PJFREquipmentFull" /> entities that is empty if there are no matches
        /// </returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFObservationList<PJFREquipmentFull> GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            _pjfrEquipmentValidator.ValidateGetList(observationListDTO);
            var fieldReportParentContext = GetFieldReportParentContext(observationListDTO.frid);
            // All entries of the report are loaded before sorting and paging, so TotalRowCount
            // reflects the whole report while List holds only the requested page.
            var equipmentList = _pjfrEquipmentRepository.GetListByFieldReport(observationListDTO.frid).ToList();
            var getEntities = ApplySortingAndPaging(equipmentList, observationListDTO);
            var pjFrEquipmentList = new Collection<PJFREquipmentFull>();
            // Each entry on the page costs one extra contact lookup, while the parent context is
            // loaded once and shared by all items.
            foreach (var ev in getEntities.List)
            {
                pjFrEquipmentList.Add(
                    new PJFREquipmentFull
                    {
                        Equipment = ev,
                        RentingParty = _pjContactService.GetContactForEquipment(ev.Equipment_Index),
                        FieldReportParentContext = fieldReportParentContext
                    });
            }
            PJFObservationList<PJFREquipmentFull> pjEquipmentListAndCount = new PJFEquipmentListAndCount();
            pjEquipmentListAndCount.List = pjFrEquipmentList;
            pjEquipmentListAndCount.TotalRowCount = getEntities.TotalRowCount;
            return pjEquipmentListAndCount;
        }
        
        /// <summary>
        ///     Removes a single PJFREquipment entity identified by Equipment_Index
        /// </summary>
        /// <param name="observationDeleteDTO">The key of the entity to remove</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            _pjfrEquipmentValidator.ValidateRemove(observationDeleteDTO);
            // A single removal is never treated as part of deleting the field report.
            Remove(observationDeleteDTO.ObservationIndex, false);
        }

        /// <summary>
        ///     Removes multiple PJFREquipment entities identified by Equipment_Index taken from passed in list
        /// </summary>
        /// <param name="indexList">Collection of primary index to delete</param>
        /// <param name="deletingFieldReport">Boolean to indicate wether observation deletion was because field report deletion</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport)
        {
            // Every index is checked for existence before any deletion starts, so a missing index
            // stops the whole batch before anything is removed.
            indexList.ForEach(
                index =>
                    _pjfrEquipmentValidator.Exists(
                        new PJFREquipmentKey
                        {
                            Equipment_Index = index
                        }, true));
            // Each removal refreshes the parent report and may log on its own; there is no single
            // transaction around the batch.
            foreach (var id in indexList)
            {
                    Remove(id, deletingFieldReport);
            }
        }

        /// <summary>
        ///     Saves an existing or creates a new parent in the supplied <see cref="PJFREquipmentSave" />
        /// </summary>
        /// <param name="fullEntity">The <see cref="PJFREquipmentSave" /> to save</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFREquipmentFull Save(PJFREquipmentSave fullEntity)
        {
            _pjfrEquipmentValidator.ValidateSave(fullEntity);
            
            // An index of exactly zero marks a new entry; any other value is treated as an
            // existing row and routed to Update, so callers must leave the index at zero when
            // creating.
            if (!fullEntity.Equipment.Equipment_Index.Equals(0d))
            {
                return Update(fullEntity);
            }
            return Add(fullEntity);
        }

        public PJFREquipmentFull Save(PJFREquipmentSave fullEntity, bool isNewObservation)
        {
            // This overload does no permission-tagged validation of its own; the new or existing
            // decision comes from isNewObservation rather than from the index value.
            if (fullEntity == null)
            {
                throw new ArgumentNullException(nameof(fullEntity));
            }
            PJFREquipment existingObservation = null;


            if (!isNewObservation)
            {
                // For an existing entry the stored row is the source of truth for the report it
                // belongs to, the operator stamp and the concurrency fields, so whatever the
                // caller sent for these is overwritten before validation.
                existingObservation = _pjfrEquipmentValidator.Exists(new PJFREquipmentKey { Equipment_Index = fullEntity.Equipment.Equipment_Index }, false);
                fullEntity.Equipment.Field_Report_Index = existingObservation.Field_Report_Index;
                fullEntity.FieldReportParentContext.Field_Report_Index = existingObservation.Field_Report_Index;
                fullEntity.Equipment.Operator_Stamp = existingObservation.Operator_Stamp;
                // Set row version and datetimestamp so that it matches DB for optimistic concurrency check.
                fullEntity.Equipment.DateTimeStamp = existingObservation.DateTimeStamp;
                fullEntity.Equipment.Row_ID = existingObservation.Row_ID;
                fullEntity.Equipment.Row_Version = existingObservation.Row_Version;
            }

            // The caller's parent context is refreshed from the stored field report before the
            // save validation runs, so that validation sees the report as currently stored.
            CopyParent(GetFieldReportParentContext(fullEntity.FieldReportParentContext.Field_Report_Index), fullEntity.FieldReportParentContext);
            // Runs after the overwrites above so it sees the stored report index and concurrency
            // values, and receives null as the existing row when the entry is new.
            _pjfrEquipmentValidator.ValidateSaveForDpp(fullEntity, existingObservation);

            if (!isNewObservation)
            {
                return Update(fullEntity);
            }
            return Add(fullEntity);
        }

        /// <summary>
        ///     Adds a new parent and children in the supplied <see cref="PJFREquipmentSave" />
        /// </summary>
        /// <param name="fullEntity">The <see cref="PJFREquipmentSave" /> to add</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        private PJFREquipmentFull Add(PJFREquipmentSave fullEntity)
        {
            PJKeyFactoryKey keyFactoryKey = new PJKeyFactoryKey() { Name = "PJ Document" };
            // Each new entry draws its index from the shared "PJ Document" counter, and the same
            // value becomes the document index of its renting party contact.
            PJKeyFactory keyFactory = _pjKeyFactoryRepository.IncrementIndex(keyFactoryKey);

            fullEntity.Equipment.Equipment_Index = keyFactory.LastIndex;
            fullEntity.Equipment.Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index;
            // Row_ID is cleared so the repository treats the row as a new insert.
            fullEntity.Equipment.Row_ID = null;

            // The renting party contact is written before the equipment row, using the index just
            // drawn, so both rows share that index.
            if (fullEntity.RentingParty != null)
            {
                // The job index is looked up from the parent report's job and is needed both for
                // the document contact and for adding the contact to the job.
                var jobIndex = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job)
                    .JobIndex;

                AddRentingParty(fullEntity.RentingParty.Contact_ID, fullEntity.Equipment.Equipment_Index, 
                                fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }

            _pjfrEquipmentRepository.Add(fullEntity.Equipment);
            
            // Update the parent field report so its last saved date and time is refreshed.
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);
            // The entry is read back after saving so the returned object and the log carry the
            // stored values and the refreshed parent context.
            var createdObservation = Get(fullEntity.Equipment.PrimaryKey);
            //Log when added
            if (createdObservation.FieldReportParentContext.Finalized)
            {
                string taskDesc = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.LogAdd);
                _pjfrLoggingService.LogAdd(createdObservation, taskDesc);
            }
            return createdObservation;
        }

        /// <summary>
        ///     Adds Renting party to PJDocumentContact and records
        /// </summary>
        /// <param name="contactId">Contact ID of the renting party to add</param>
        /// <param name="parentIndex">Equipment index the renting party belongs to</param>
        /// <param name="frid">Field report index</param>
        /// <param name="jobIndex">Job index</param>
        private void AddRentingParty(string contactId, double parentIndex, double frid, double jobIndex)
        {
            // One document contact row links the renting party to the equipment entry, its field
            // report and its job; the usage and document type values mark it as the renting party
            // of an equipment entry.
            PJDocumentContact documentContact = new PJDocumentContact
            {
                Document_Index = parentIndex,
                Contact_Usage = 17, // Const Renting
                Display_Sequence = 1,
                Contact_ID = contactId,
                Document_Type = 15, // Const PJDocType_Equip_Detail
                Job_Index = jobIndex,
                FR_Key_Index = frid,
                Equipment_Key_Index = parentIndex,
                Row_ID = null
            };
           _pjDocumentContactRepository.Add(documentContact);

            //Needed to add job JCL information
            var jobJCL = new PJJobJCLAddDTO
            {
                ABContacts = new List<String>{ contactId }, 
                JobIndex = jobIndex,
            };
            // Adding the contact to the job's contact list keeps the renting party available on
            // that job.
            _jclGroupService.AddContactsToJob(jobJCL);
        }

        /// <summary>
        ///     Removes a single PJFrEquip entity identified by Equipment_Index
        /// </summary>
        /// <param name="observationIndex">primary index to delete</param>
        /// <param name="touchParent">true if updating HR parent, false otherwise (used in spiking)</param>
        /// <param name="deletingFieldReport">Boolean to indicate wether observation deletion was because field report deletion</param>
        private void Remove(double observationIndex, bool deletingFieldReport, bool touchParent = true)
        {
            // The full entry is loaded first because its renting party contact key and parent
            // context are needed after the rows are gone.
            var foundEntity = Get(new PJFREquipmentKey { Equipment_Index = observationIndex });

            if (foundEntity.RentingParty != null)
            {
                // The renting party contact row is deleted before the equipment row it points to.
                DeleteAndHandleInUse(_pjDocumentContactRepository, foundEntity.RentingParty.PJDocumentContact.PrimaryKey);
            }

            DeleteAndHandleInUse(_pjfrEquipmentRepository, foundEntity.Equipment.PrimaryKey);

            // Update parent after commit to get real last update date time
            if (touchParent)
            {
                UpdateFieldReportParent(foundEntity.FieldReportParentContext);
            }

            //Log when deleted
            if (foundEntity.FieldReportParentContext.Finalized)
            {
                // Removals caused by deleting the whole field report are logged with their own
                // task description.
                string taskDesc = deletingFieldReport
                    ? FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.LogDeletedWithParent)
                    : FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.LogAdd);
                _pjfrLoggingService.LogRemove(foundEntity, taskDesc);
            }
        }

        /// <summary>
        ///     Updates an existing PJFREquipment entity
        /// </summary>
        /// <param name="entity">PJFREquipmentSave entity</param>
        /// <returns>PJFREquipmentFull entity</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        private PJFREquipmentFull Update(PJFREquipmentSave entity)
        {
            // This snapshot of the stored entry is taken before any change so it can serve as the
            // before state in the update log and decide which renting party case applies.
            var loggingInstance = Get(entity.Equipment.PrimaryKey);

            // Renting party not handle missing renting party as it can be deleted by the delete of 
            // the PJFREquip entity or directly. If deleted directly it must remain deleted to 
            // support the no ui refresh necessity of Spike Today. Updating therefore must only
            // act on existing data or new creation.

            // Renting party exists
            bool dbRentingPartyExists = !string.IsNullOrEmpty(loggingInstance.RentingParty?.ABContact?.Contact_ID);
            // A null or empty contact ID on either side counts as having no renting party.
            bool entityRentingPartyExists = !string.IsNullOrEmpty(entity.RentingParty?.Contact_ID);
            // Only a change to a different contact rewrites the existing document contact row; an
            // unchanged contact ID leaves it alone.
            if (dbRentingPartyExists && entityRentingPartyExists
                && !loggingInstance.RentingParty.ABContact.Contact_ID.Equals(entity.RentingParty.Contact_ID))
            {
                loggingInstance.RentingParty.PJDocumentContact.Contact_ID = entity.RentingParty.Contact_ID;
                UpdateAndHandleInUse(_pjDocumentContactRepository, loggingInstance.RentingParty.PJDocumentContact);
                // The new contact is added to the job by job number here, whereas the add path
                // passes a job index.
                _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO
                {
                    ABContacts = new List<String> { entity.RentingParty.Contact_ID }, 
                    JobNumber = loggingInstance.FieldReportParentContext.Job,
                });
            }

            // Renting party new
            if (!dbRentingPartyExists && entityRentingPartyExists)
            {
                var jobIndex = _pjJobDropdownRepository.GetByJCJob(loggingInstance.FieldReportParentContext.Job).JobIndex;
                AddRentingParty(entity.RentingParty.Contact_ID, entity.Equipment.Equipment_Index, 
                                entity.FieldReportParentContext.Field_Report_Index, jobIndex);
            }

            // Renting party removed
            if (dbRentingPartyExists && !entityRentingPartyExists)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, loggingInstance.RentingParty.PJDocumentContact.PrimaryKey);
            }

            // The equipment row is written after the renting party changes, using the concurrency
            // values copied from the stored row.
            UpdateAndHandleInUse(_pjfrEquipmentRepository, entity.Equipment);

            // Update the parent field report so its last saved date and time is refreshed.
            UpdateFieldReportParent(entity.FieldReportParentContext);
            // The entry is read again after the parent report is refreshed so the log and the
            // return value reflect the saved state.
            var updatedObservation = Get(entity.Equipment.PrimaryKey);
            
            //Log when updated
            if (updatedObservation.FieldReportParentContext.Finalized)
            {
                string taskDesc = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.LogAdd);
                _pjfrLoggingService.LogUpdate(loggingInstance, updatedObservation, taskDesc);
            }

            return updatedObservation;
        }
    }
}
