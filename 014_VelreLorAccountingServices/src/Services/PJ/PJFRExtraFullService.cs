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
    /// <summary>
    ///     Service that describes PJFRExtraFull operations
    /// </summary>
    public class PJFRExtraFullService
        : PJFRObservationServiceBase<PJFRExtra>, IPJFRExtraFullService
    {
        #region Fields

        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJFRExtraRepository _pjfrExtraRepository;
        private readonly IPJFRExtraFullServiceValidator _pjfrExtraValidator;
        private readonly ILoggingService<PJFRExtraFull> _pjfrLoggingService;
        private readonly IPJJobDropdownRepository _pjJobDropdownRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly IPJJCLGroupService _jclGroupService;

        #endregion

        #region ctor

        /// <summary>
        ///     Constructor for FR Extra Service, all dependencies are required to use this service.
        /// </summary>
        /// <param name="pjJobDropdownRepository">The repository allowing the per-job API calls, supporting this service.</param>
        /// <param name="pjContactService"></param>
        public PJFRExtraFullService(IPJFRExtraRepository pjFRExtraRepository, IPJContactService pjContactService,
            IPJDocumentContactRepository pjDocumentContactRepository, IPJJobDropdownRepository pjJobDropdownRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository, IPJFRExtraFullServiceValidator pjFRExtraFullServiceValidator,
            ILoggingService<PJFRExtraFull> loggingService, IPJJCLGroupService pjJCLGroupService,
            IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository)
            : base(pjFRFieldReportParentContextRepository)
        {
            _pjfrExtraRepository = pjFRExtraRepository ?? throw new ArgumentNullException(nameof(pjFRExtraRepository));
            _pjContactService = pjContactService ?? throw new ArgumentNullException(nameof(pjContactService));
            _pjDocumentContactRepository = pjDocumentContactRepository ?? throw new ArgumentNullException(nameof(pjDocumentContactRepository));
            _pjJobDropdownRepository = pjJobDropdownRepository ?? throw new ArgumentNullException(nameof(pjJobDropdownRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
            _pjfrExtraValidator = pjFRExtraFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRExtraFullServiceValidator));
            _pjfrLoggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            _jclGroupService = pjJCLGroupService ?? throw new ArgumentNullException(nameof(pjJCLGroupService));
        }

        #endregion

        #region PJFRHeader Members

        /// <summary>
        ///     Returns a full PJFRExtra entity based on primary key.
        /// </summary>
        /// <param name="key">The primary key for the PJFRExtra to retrieve.</param>
        /// <returns>The PJFRExtraFull entity.</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRExtraFull Get(PJFRExtraKey key)
        {
            _pjfrExtraValidator.ValidateGet(key);

            var extra = _pjfrExtraRepository.Get(key);
            if (extra == null) return null;

            // Subcontractor is null when the extra has no contact link.
            PJContact pcontact = _pjContactService.GetContactForExtra(extra.Extra_Index);
            PJFRFieldReportParentContext fieldReportParentContext = GetFieldReportParentContext(extra.Field_Report_Index);

            var fullExtra = new PJFRExtraFull
            {
                Extra = extra,
                Subcontractor = pcontact
            };
            fullExtra.FieldReportParentContext = fieldReportParentContext;
            return fullExtra;
        }

        /// <summary>
        ///     Get the Extra entity for a specific Extra Index
        /// </summary>
        /// <param name="eid">The Extra Index to query</param>
        /// <returns>The PJFRExtraFull entity.</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRExtraFull GetByExtraIndex(double eid)
        {
            var key = new PJFRExtraKey
            {
                Extra_Index = eid
            };
            return Get(key);
        }

        /// <summary>
        ///     Get a list of PJFRExtras for a specific field report index.
        /// </summary>
        /// <param name="observationListDTO">The data transfer object with the PJFFRIndex.</param>
        /// <returns>A list of PJFRExtra entities for the Field Report.</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFObservationList<PJFRExtraFull> GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            _pjfrExtraValidator.ValidateGetList(observationListDTO);

            // All extras for the report are loaded, then sorted and paged in memory. TotalRowCount
            // is the count before paging.
            var sourceList = _pjfrExtraRepository.GetListByFieldReport(observationListDTO.frid).ToList();

            PJFObservationList<PJFRExtra> entityList = ApplySortingAndPaging(sourceList, observationListDTO);

            var list = new Collection<PJFRExtraFull>();
            // The parent context is read once and shared by every row on the page.
            PJFRFieldReportParentContext fieldReportParentContext = GetFieldReportParentContext(observationListDTO.frid);
            foreach (PJFRExtra entity in entityList.List)
            {
                list.Add(new PJFRExtraFull
                {
                    Extra = entity,
                    Subcontractor = _pjContactService.GetContactForExtra(entity.Extra_Index),
                    FieldReportParentContext = fieldReportParentContext
                });
            }
            PJFObservationList<PJFRExtraFull> pjfExtraList = new PJFExtraListAndCount();
            pjfExtraList.List = list;
            pjfExtraList.TotalRowCount = entityList.TotalRowCount;
            return pjfExtraList;
        }

        /// <summary>
        ///     Remove a PJFRExtra entity and all of its required dependencies.
        /// </summary>
        /// <param name="observationDeleteDTO">Observation DTO with the Extra index</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            _pjfrExtraValidator.ValidateRemove(observationDeleteDTO);
            // A single removal is never treated as part of a field report delete.
            Remove(observationDeleteDTO.ObservationIndex, false);
        }

        /// <summary>
        ///     Removes a list of PJFRExtra entities and all of their required dependencies.
        /// </summary>
        /// <param name="indexList">List of Extra Indices that should be deleted</param>
        /// <param name="deletingFieldReport">Flag set if this is called during the field report delete</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport)
        {
            //Only proceed if all of the ID's exist otherwise don't do ANY delete
            indexList.ForEach(index => _pjfrExtraValidator.Exists(new PJFRExtraKey { Extra_Index = index }, true));

            foreach (var index in indexList)
            {
                Remove(index, deletingFieldReport);
            }
        }

        /// <summary>
        ///     Save a PJFRExtra entity and all of its required dependencies and other services in the big DPP stack call.
        /// </summary>
        /// <param name="fullEntity">The Extra entity containing all data to save</param>
        /// <returns>the full updated entity</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRExtraFull Save(PJFRExtraFull fullEntity)
        {
            _pjfrExtraValidator.ValidateSave(fullEntity);

            // An Extra_Index of 0 marks a new extra. Add replaces it with a freshly issued index.
            return fullEntity.Extra.Extra_Index.Equals(0) ? Add(fullEntity) : Update(fullEntity);
        }

        /// <summary>
        ///     Save a PJFRExtra entity and all of its required dependencies and other services (from ODP)
        /// </summary>
        /// <param name="fullEntity">The Extra entity containing all data to save</param>
        /// <param name="isNewObservation">flag to determine if it is an add or update</param>
        /// <returns> the updated entity</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRExtraFull Save(PJFRExtraFull fullEntity, bool isNewObservation)
        {
            if (fullEntity == null) throw new ArgumentNullException(nameof(fullEntity));

            PJFRExtra originalExtra = null;

            //Needs to be here to prevent loops with add and update
            if (!isNewObservation)
            {
                // Existing extras keep their stored field report, operator stamp, date stamp, row
                // ID and row version. Values sent by the caller for these are overwritten, so an
                // update cannot move an extra to another field report. This must run before the
                // parent context below is loaded by Field_Report_Index.
                originalExtra = _pjfrExtraValidator.Exists(new PJFRExtraKey { Extra_Index = fullEntity.Extra.Extra_Index },
                    false);
                fullEntity.Extra.Field_Report_Index = originalExtra.Field_Report_Index;
                fullEntity.FieldReportParentContext.Field_Report_Index = originalExtra.Field_Report_Index;
                fullEntity.Extra.Operator_Stamp = originalExtra.Operator_Stamp;
                fullEntity.Extra.DateTimeStamp = originalExtra.DateTimeStamp;
                fullEntity.Extra.Row_ID = originalExtra.Row_ID;
                fullEntity.Extra.Row_Version = originalExtra.Row_Version;
            }

            // The stored parent context is copied onto the caller's context before validation, so
            // the validator and Add or Update work from the report as saved.
            var parentContext = GetFieldReportParentContext(fullEntity.FieldReportParentContext.Field_Report_Index);
            CopyParent(parentContext, fullEntity.FieldReportParentContext);

            _pjfrExtraValidator.ValidateSaveForDpp(fullEntity, originalExtra);

            return isNewObservation ? Add(fullEntity) : Update(fullEntity);
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     Private methond for adding a Extra
        /// </summary>
        /// <param name="fullEntity">The full PJFRExtra entity</param>
        /// <returns>the full entity</returns>
        private PJFRExtraFull Add(PJFRExtraFull fullEntity)
        {
            //Generate Extra Index
            var keyFactoryKey = new PJKeyFactoryKey { Name = "PJ Document" };
            // The new index comes from the shared "PJ Document" counter. It has to be assigned
            // before AddSubcontractor, because the contact link stores this index as its document
            // and extra key.
            PJKeyFactory keyFactoryEntity = _pjKeyFactoryRepository.IncrementIndex(keyFactoryKey);
            fullEntity.Extra.Extra_Index = keyFactoryEntity.LastIndex;
            fullEntity.Extra.Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index;
            // Row_ID is cleared so the new row never carries an ID supplied by the caller.
            fullEntity.Extra.Row_ID = null;
            if (!string.IsNullOrEmpty(fullEntity.Subcontractor?.ABContact?.Contact_ID))
            {
                // The job's index is looked up from the report's job so the contact link and the
                // job contact list point at the same job.
                var job = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job);
                AddSubcontractor(fullEntity.Subcontractor.ABContact.Contact_ID, fullEntity.Extra.Extra_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index, job.JobIndex);
            }
            // The subcontractor link is written before the extra row. The extra row is written
            // only after the contact link and job contact list update have returned.
            _pjfrExtraRepository.Add(fullEntity.Extra);

            //Call the field report service to get the summary information
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);
            // The saved extra is read back after the parent refresh so the returned entity and the
            // Finalized check reflect stored state. Only finalized reports are logged.
            var savedEntity = Get(fullEntity.Extra.PrimaryKey);
            if (savedEntity.FieldReportParentContext.Finalized)
            {
                //Log Event to Log Summary
                string description =
                    FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Added);
                _pjfrLoggingService.LogAdd(savedEntity, description);
            }

            return savedEntity;
        }

        /// <summary>
        /// The extra index is used as both Document_Index and Extra_Key_Index. After the link is
        /// stored, the contact is added to the job's contact list.
        /// </summary>
        private void AddPJDocumentContactAndUpdateJCL(string contactId, double parentIndex, double frid, double jobIndex, short contactUsage)
        {
            var docfrcontact = new PJDocumentContact
            {
                Document_Index = parentIndex,
                Contact_Usage = contactUsage,//20 - "Subcontractor"
                Display_Sequence = 1,
                Contact_ID = contactId,
                Document_Type = 17,
                Job_Index = jobIndex,
                FR_Key_Index = frid,
                Extra_Key_Index = parentIndex,
            };
            _pjDocumentContactRepository.Add(docfrcontact);
            // The job is identified by index here. The subcontractor-change path in Update passes
            // a job number instead.
            _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO
            {
                ABContacts = new List<string>() { contactId },
                JobIndex = jobIndex
            });
        }

        /// <summary>
        /// Private method for adding a Subcontractor
        /// </summary>
        /// <param name="contactId"></param>
        /// <param name="parentIndex"></param>
        /// <param name="frid"></param>
        /// <param name="jobIndex"></param>
        private void AddSubcontractor(string contactId, double parentIndex, double frid, double jobIndex)
        {
            AddPJDocumentContactAndUpdateJCL(contactId, parentIndex, frid, jobIndex, 20);
        }

        /// <summary>
        ///     Remove a PJFRExtra entity and all of its required dependencies.
        /// </summary>
        /// <param name="observationIndex">The index of the PJFRExtra to remove. </param>
        /// <param name="deletingFieldReport">True if this is from the delete observation screen (DPP action, default false).</param>
        /// <param name="touchParent">Allows the FR to not be touched, this is most commonly reserved for when the Parent FR is being removed</param>
        private void Remove(double observationIndex, bool deletingFieldReport, bool touchParent = true)
        {
            // Get returns null for a missing index, and this method dereferences the result
            // without a check. Both public paths confirm the extra exists first: ValidateRemove
            // and the existence pass in RemoveList.
            var pjfrExtraFull = Get(new PJFRExtraKey { Extra_Index = observationIndex });

            // Remove the subcontractor.

            // Dependency 1: PJDocumentContact

            if (pjfrExtraFull.Subcontractor != null)
            {
                // The contact link is deleted before the extra it refers to.
                DeleteAndHandleInUse(_pjDocumentContactRepository, pjfrExtraFull.Subcontractor.PJDocumentContact.PrimaryKey);
            }

            // Dependencies have been removed. Proceed to remove the Extra.
            DeleteAndHandleInUse(_pjfrExtraRepository, pjfrExtraFull.Extra.PrimaryKey);
            // Both public callers use the default, so the parent summary is refreshed after every
            // removal made through this service.
            if (touchParent)
            {
                //Update the Field Report to keep the summary information accurate 
                UpdateFieldReportParent(pjfrExtraFull.FieldReportParentContext);
            }

            //Log Event to Log Summary
            if (pjfrExtraFull.FieldReportParentContext.Finalized)
            {
                string description = deletingFieldReport
                    ? FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask
                        .DeletedFieldReport)
                    : FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Added);
                _pjfrLoggingService.LogRemove(pjfrExtraFull, description);
            }
        }

        /// <summary>
        ///     Private method for updating a Extra
        /// </summary>
        /// <param name="fullEntity">The full PJFRExtra entity</param>
        /// <returns>the full entity</returns>
        private PJFRExtraFull Update(PJFRExtraFull fullEntity)
        {
            // The stored extra is read before any change so its subcontractor can be compared with
            // the incoming one.
            var oldEntity = Get(fullEntity.Extra.PrimaryKey);

            // Update subcontractor.
            bool hadSubcontractor = !string.IsNullOrEmpty(oldEntity.Subcontractor?.ABContact?.Contact_ID);
            bool hasSubcontractor = !string.IsNullOrEmpty(fullEntity.Subcontractor?.ABContact?.Contact_ID);
            // Old and new subcontractor IDs are both present and differ, so the existing link is
            // repointed rather than deleted and recreated. Equal IDs leave the link untouched.
            if (hadSubcontractor && hasSubcontractor &&
                !oldEntity.Subcontractor.ABContact.Contact_ID.Equals(fullEntity.Subcontractor.ABContact.Contact_ID))
            {
                oldEntity.Subcontractor.PJDocumentContact.Contact_ID = fullEntity.Subcontractor.ABContact.Contact_ID;
                UpdateAndHandleInUse(_pjDocumentContactRepository, oldEntity.Subcontractor.PJDocumentContact);
                // This path names the job by its job number from the stored context. The add path
                // passes a job index looked up from the job.
                _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO
                {
                    ABContacts = new List<string>() { oldEntity.Subcontractor.PJDocumentContact.Contact_ID },
                    JobNumber = oldEntity.FieldReportParentContext.Job
                });
            }

            // No stored subcontractor, but one was supplied, so a new link is created against the
            // extra's existing index.
            if (!hadSubcontractor && hasSubcontractor)
            {
                var job = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job);
                AddSubcontractor(fullEntity.Subcontractor.ABContact.Contact_ID, fullEntity.Extra.Extra_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index, job.JobIndex);
            }

            // The subcontractor was cleared, so its link is deleted. The contact stays on the
            // job's contact list.
            if (hadSubcontractor && !hasSubcontractor)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, oldEntity.Subcontractor.PJDocumentContact.PrimaryKey);
            }

            UpdateAndHandleInUse(_pjfrExtraRepository, fullEntity.Entity);
            //Call the field report service to get the summary information
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            // The extra is read again after the parent refresh. LogUpdate receives both the before
            // and the after state.
            var updatedEntity = Get(fullEntity.Extra.PrimaryKey);
            if (updatedEntity.FieldReportParentContext.Finalized)
            {
                //Log Event to Log Summary
                string description =
                    FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Added);
                _pjfrLoggingService.LogUpdate(oldEntity, updatedEntity, description);
            }

            return updatedEntity;
        }

        #endregion
    }
}
