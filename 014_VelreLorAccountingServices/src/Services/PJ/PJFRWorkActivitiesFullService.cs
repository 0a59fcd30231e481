/*
 * Reads, saves and removes field-report work activities, each with its responsible-company contact
 * and job cost figures. A read loads the work-activity row, then attaches the contact, the field
 * report parent context, and the current percent complete and production units from the job cost
 * service. A save is validated first, then goes to Add when the activity index is zero and to
 * Update otherwise. Both handle the contact record, store the activity, touch the parent report
 * and read the result back through Get. On a finalized report, changes are logged, and a job cost
 * posting runs when percent complete or production units differ from the current job cost values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using static VelreLor.AccountingCore.Constants.PJConstants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary> PJ Field Report Work Activities Full Service</summary>
    public class PJFRWorkActivitiesFullService : PJFRObservationServiceBase<PJFRWorkActivities>, IPJFRWorkActivitiesFullService
    {
        /// <summary>
        /// Fills CurrentPercentComplete and CurrentProductionUnitsInPlace on every entity returned
        /// by Get and GetListByFieldReport. Add and Update compare the saved values against these
        /// to decide whether to post.
        /// </summary>
        private readonly IJCPercentCompleteAndProductionUnitsInPlaceService _jcPercentCompleteAndProductionUnitsInPlaceService;
        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly ILoggingService<PJFRWorkActivitiesFull> _pjfrWorkActivitiesLoggingService;
        private readonly IPJFRWorkActivitiesRepository _pjfrWorkActivitiesRepository;
        private readonly IPJFRFieldReportRepository _pjfrFieldReportRepository;
        private readonly IPJFRWorkActivitiesFullServiceValidator _pjfrWorkActivitiesValidator;
        private readonly IPJJobDropdownRepository _pjJobDropdownRepository;
        /// <summary>
        /// Hands out new work-activity indexes through IncrementIndex on the "PJ Document" key.
        /// </summary>
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        /// <summary>
        /// Builds the job cost posting when a finalized report's percent complete or production
        /// units change.
        /// </summary>
        private readonly IPJFRWorkActivitiesTransactionService _workActivitiesTransactionService;
        /// <summary>
        /// Adds a responsible company's contact ID to the job whenever a contact is newly assigned
        /// or replaced.
        /// </summary>
        private readonly IPJJCLGroupService _jclGroupService;

        /// <summary>
        /// Every dependency is required, and a null argument throws ArgumentNullException during
        /// construction. The parent-context repository is handed to the base class constructor.
        /// </summary>
        public PJFRWorkActivitiesFullService(IPJFRWorkActivitiesRepository pjfrWorkActivitiesRepository, 
            IPJFRFieldReportRepository pjfrFieldReportRepository, 
            IPJDocumentContactRepository pjDocumentContactRepository, 
            IPJContactService pjContactService,
            IPJJobDropdownRepository pjJobDropdownRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJFRWorkActivitiesFullServiceValidator pjfrWorkActivitiesValidator,
            ILoggingService<PJFRWorkActivitiesFull> pjfrWorkActivitiesLoggingService,
            IJCPercentCompleteAndProductionUnitsInPlaceService jcPercentCompleteAndProductionUnitsInPlaceService, 
            IPJFRWorkActivitiesTransactionService workActivitiesTransactionService, 
            IPJJCLGroupService jclGroupService, IPJFRFieldReportParentContextRepository fieldReportParentContextRepository) : base(fieldReportParentContextRepository)        {

            _pjfrWorkActivitiesRepository = pjfrWorkActivitiesRepository ?? throw new ArgumentNullException("pjfrWorkActivitiesRepository");
            _pjfrFieldReportRepository = pjfrFieldReportRepository ?? throw new ArgumentNullException("pjfrFieldReportRepository");
            _pjDocumentContactRepository = pjDocumentContactRepository ?? throw new ArgumentNullException("pjDocumentContactRepository");
            _pjContactService = pjContactService ?? throw new ArgumentNullException("pjContactService");
            _pjJobDropdownRepository = pjJobDropdownRepository ?? throw new ArgumentNullException("pjJobDropdownRepository");
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException("pjKeyFactoryRepository");
            _pjfrWorkActivitiesValidator = pjfrWorkActivitiesValidator ?? throw new ArgumentNullException("pjfrWorkActivitiesValidator");
            _pjfrWorkActivitiesLoggingService = pjfrWorkActivitiesLoggingService ?? throw new System.ArgumentNullException("_pjfrWorkActivitiesLoggingService");
            _jcPercentCompleteAndProductionUnitsInPlaceService = jcPercentCompleteAndProductionUnitsInPlaceService ?? throw new System.ArgumentNullException("jcPercentCompleteAndProductionUnitsInPlaceService");
            _workActivitiesTransactionService = workActivitiesTransactionService ?? throw new ArgumentNullException("workActivitiesTransactionService");
            _jclGroupService = jclGroupService ?? throw new ArgumentNullException("jclGroupService");
        }

        /// <summary>
        /// Gets all of the pertinent information for a PJFRWorkActivities by id
        /// </summary>
        /// <param name="key">PJFRWorkActivitiesKey containing the PJFRWorkActivitiesIndex to identify the Work Activity</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRWorkActivitiesFull Get(PJFRWorkActivitiesKey key)
        {
            // Validation runs before the read, so a rejected key fails before any repository call.
            _pjfrWorkActivitiesValidator.ValidateGet(key);
            PJFRWorkActivities workActivities = _pjfrWorkActivitiesRepository.Get(key);
            // An unknown index returns null rather than throwing. Add, Update and Remove read back
            // through this method once the row is known to exist.
            if (workActivities == null)
            {
                return null;
            }
            // The contact is looked up by the work-activity index and may be absent. Remove tests
            // it for null, and Update tests it through null-conditional checks.
            PJContact contact = _pjContactService.GetContactForWorkActivities(workActivities.Wrk_Activity_Index);

            var parentContext = GetFieldReportParentContext(workActivities.Field_Report_Index);

            PJFRWorkActivitiesFull workActivitiesFull = new PJFRWorkActivitiesFull { FieldReportParentContext = parentContext, ResponsibleCompany = contact, WorkActivities = workActivities};
            // The assembled entity goes through the job cost service, and the returned object
            // replaces the local one. The instance returned to the caller is therefore the one
            // carrying the job cost fields.
            workActivitiesFull = _jcPercentCompleteAndProductionUnitsInPlaceService.GetJCValuesForWorkActivity(workActivitiesFull);
            return workActivitiesFull;
        }

        /// <summary>
        /// Gets all of the pertinent information for a PJFRWorkActivities by Work Activity Index id
        /// </summary>
        /// <param name="waid">a Double containing the PJFRWorkActivitiesIndex</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRWorkActivitiesFull GetByWorkActivitiesIndex(Double waid)
        {
            // Wraps the raw index in a key, so it takes the same validation and loading path as
            // Get.
            return Get(new PJFRWorkActivitiesKey { Wrk_Activity_Index = waid });
        }

        /// <summary>
        /// Accesses the repository to get a list of work activities for a field report, sorts according to DTO, and extracts the pertinent tables 
        /// and fields into entities
        /// </summary>
        /// <param name="observationListDTO">PJFObservationListDTO encapsulates parameters needed for Work activities Filtering, Sorting,
        /// and Paging</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFObservationList<PJFRWorkActivitiesFull> GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            _pjfrWorkActivitiesValidator.ValidateGetList(observationListDTO);

            // The whole list for the field report is loaded and materialized, and sorting and
            // paging are then applied in memory. The count returned comes from the paging step,
            // not from the number of items built below.
            var fullResults = _pjfrWorkActivitiesRepository.GetListByFieldReport(observationListDTO.frid).ToList();
            var pagedResults = ApplySortingAndPaging(fullResults, observationListDTO);

            Collection<PJFRWorkActivitiesFull> workActivitiesFullCollection = new Collection<PJFRWorkActivitiesFull>();

            // Read once and shared by every item on the page, since all of them belong to the same
            // field report.
            var parentContext = GetFieldReportParentContext(observationListDTO.frid);

            foreach (PJFRWorkActivities workActivities in pagedResults.List)
            {
                // Each item costs one contact lookup and one job cost lookup, so the work grows
                // with the page size rather than with the full list.
                PJFRWorkActivitiesFull workActivitiesFull = new PJFRWorkActivitiesFull { FieldReportParentContext = parentContext, ResponsibleCompany = _pjContactService.GetContactForWorkActivities(workActivities.Wrk_Activity_Index), WorkActivities = workActivities};
                workActivitiesFull = _jcPercentCompleteAndProductionUnitsInPlaceService.GetJCValuesForWorkActivity(workActivitiesFull);
                workActivitiesFullCollection.Add(workActivitiesFull);
            }

            // Returned as PJFWorkActivitiesListAndCount, which the signature treats as a
            // PJFObservationList of full entities.
            var workActivitiesList = new PJFWorkActivitiesListAndCount()
            {
                List = workActivitiesFullCollection,
                TotalRowCount = pagedResults.TotalRowCount
            };

           return workActivitiesList;

        }

        /// <summary>
        /// Removes an PJFRWorkActivities object by key
        /// </summary>
        /// <param name="observationDeleteDTO">Encapsulates the values needed to delete a Work Activity</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            _pjfrWorkActivitiesValidator.ValidateRemove(observationDeleteDTO);

            // The private overload deletes the contact and the row, then touches the parent
            // report. Because deletingFieldReport is false, a finalized report logs this removal
            // as a change.
            Remove(observationDeleteDTO.ObservationIndex, false, touchParent: true);
        }

        /// <summary>
        /// Removes a list of PJFRWorkActivities objects by key
        /// </summary>
        /// <param name="indexList">A list of Doubles containing the PJFRWorkActivitiesIndexes to identify the Work Activities</param>
        /// <param name="deletingFieldReport">a Boolean parameter that is set to true if the entire field report is being deleted</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveList(IEnumerable<Double> indexList, bool deletingFieldReport)
        {
            // Every index is checked with Exists before the loop below deletes anything, so all
            // the checks finish before the first row is removed.
            indexList.ForEach((index) =>
                _pjfrWorkActivitiesValidator.Exists(
                    new PJFRWorkActivitiesKey { Wrk_Activity_Index = index }, true));

            // Each removal keeps touchParent at its default of true, so the parent report is
            // touched once per activity. On a finalized report, deletingFieldReport chooses which
            // task description is logged.
            foreach (Double wrkActivityIndex in indexList)
            {
                Remove(wrkActivityIndex, deletingFieldReport);
            }
        }

        /// <summary>Saves the Work Activities</summary>
        /// <param name="fullEntity">The Work Activity full entity to save</param>
        /// <param name="jcPostingServiceFactory">The Job Cost posting service facttory to process Work Activities for JC Post.</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRWorkActivitiesFull Save(PJFRWorkActivitiesSave fullEntity, IJCPostingServiceFactory jcPostingServiceFactory)
        {
            _pjfrWorkActivitiesValidator.ValidateSave(fullEntity);

            // An index of zero marks a new activity. For example, Wrk_Activity_Index 0 goes to
            // Add, which assigns a fresh index from the key factory, while 1234 goes to Update.
            if (!fullEntity.WorkActivities.Wrk_Activity_Index.Equals(0d))
            {
                return Update(fullEntity, jcPostingServiceFactory);
            }
            
            return Add(fullEntity, jcPostingServiceFactory);
        }


        /// <summary>
        /// Add or updates a PJFRWorkActivities.
        /// Performs validation to determine if fullEntity is a valid PJFRWorkActivities.
        /// </summary>
        /// <param name="fullEntity">A PJFRWorkActivitiesFull containing the PJFRWorkActivities</param>
        /// <param name="isNewObservation">Flag to represent whether the observation is new</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRWorkActivitiesFull Save(PJFRWorkActivitiesSave fullEntity, bool isNewObservation)
        {
            // This overload skips ValidateSave. It relies on Exists for an existing activity and
            // on ValidateSaveForDpp for both cases.
            if (fullEntity == null)
            {
                throw new ArgumentNullException("fullEntity");
            }

            PJFRWorkActivities workActivityToReplace = null;
            if (!isNewObservation)
            {
                // For an existing activity, the stored row is fetched. Its field report index,
                // operator and date stamps, Row_ID and Row_Version then replace whatever the
                // caller sent for those columns, and the parent context's report index is aligned
                // with it.
                workActivityToReplace = _pjfrWorkActivitiesValidator.Exists(new PJFRWorkActivitiesKey()
                {
                    Wrk_Activity_Index = fullEntity.WorkActivities.Wrk_Activity_Index
                }, false);
                fullEntity.WorkActivities.Field_Report_Index = workActivityToReplace.Field_Report_Index;
                fullEntity.FieldReportParentContext.Field_Report_Index = workActivityToReplace.Field_Report_Index;
                fullEntity.WorkActivities.Operator_Stamp = workActivityToReplace.Operator_Stamp;
                fullEntity.WorkActivities.DateTimeStamp = workActivityToReplace.DateTimeStamp;
                fullEntity.WorkActivities.Row_ID = workActivityToReplace.Row_ID;
                fullEntity.WorkActivities.Row_Version = workActivityToReplace.Row_Version;
            }

            // The stored parent context for the resolved report is copied into the incoming
            // context, and the job is taken from it. This happens before ValidateSaveForDpp sees
            // the entity.
            CopyParent(GetFieldReportParentContext(fullEntity.WorkActivities.Field_Report_Index), fullEntity.FieldReportParentContext);
            fullEntity.Job = fullEntity.FieldReportParentContext.Job;

            // The validator receives the stored row as well, which is null for a new observation.
            _pjfrWorkActivitiesValidator.ValidateSaveForDpp(fullEntity, workActivityToReplace);

            // No posting factory exists on this path, so Add and Update pass null on to the job
            // cost posting step when a finalized report's values change.
            if (!isNewObservation)
            {
                return Update(fullEntity, null);
            }
            return Add(fullEntity, null);
            
        }

        public PJFRWorkActivitiesFull Save(PJFRWorkActivitiesSave fullEntity)
        {
            // Only the two overloads above are supported; this one always throws.
            throw new NotSupportedException("This method not supported for Work Activities.");
        }
        /// <summary>
        /// Adds a Work Activities object
        /// </summary>
        /// <param name="fullEntity">An Work Activities object to be added</param>
        /// <param name="jcPostingServiceFactory">The Job Cost posting service facttory to process Work Activities for JC Post.</param>
        private PJFRWorkActivitiesFull Add(PJFRWorkActivitiesSave fullEntity, IJCPostingServiceFactory jcPostingServiceFactory)
        {
            PJKeyFactoryKey factoryKey = new PJKeyFactoryKey { Name = "PJ Document" };
            // The factory row returned by IncrementIndex supplies LastIndex, which becomes the new
            // activity index.
            PJKeyFactory factoryIndex = _pjKeyFactoryRepository.IncrementIndex(factoryKey);

            fullEntity.WorkActivities.Wrk_Activity_Index = factoryIndex.LastIndex;
            // The activity takes its field report index from the parent context, and Row_ID is set
            // to null before the insert.
            fullEntity.WorkActivities.Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index;
            fullEntity.WorkActivities.Row_ID = null;

            if (fullEntity.ResponsibleCompany != null)
            {
                // The contact is linked before the activity row is inserted. The job index is
                // resolved from the parent's job number through the job dropdown repository.
                var jobIndex = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job).JobIndex;
                AddResponsibleCompany(fullEntity.ResponsibleCompany.ABContact.Contact_ID,
                    fullEntity.WorkActivities.Wrk_Activity_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);

                // The same contact is also added to the job's contact group, identified by job
                // index.
                _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO()
                {
                    ABContacts = new List<string>() { fullEntity.ResponsibleCompany.ABContact.Contact_ID },
                    JobIndex = jobIndex
                });
            }

            _pjfrWorkActivitiesRepository.Add(fullEntity.WorkActivities);

            // The parent report is touched after the insert. The entity is then read back through
            // Get, so the result carries the stored contact, parent context and job cost figures.
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            var result = Get(fullEntity.WorkActivities.PrimaryKey);

            // Logging and posting happen only for finalized reports. The comparison uses the
            // values read back after the insert: saving Percent_Complete 40 when
            // CurrentPercentComplete reads 25 triggers a posting with 25 passed as the current
            // value.
            if (result.FieldReportParentContext.Finalized)
            {
                string logTaskDescription = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Change);
                _pjfrWorkActivitiesLoggingService.LogAdd(result, logTaskDescription);

                if (!fullEntity.WorkActivities.Percent_Complete.Equals(result.CurrentPercentComplete) ||
                    !fullEntity.WorkActivities.Production_Units_in_Place.Equals(result.CurrentProductionUnitsInPlace))
                {
                    // The field report row is loaded only when a posting is needed.
                    var fieldReport = _pjfrFieldReportRepository.Get(new PJFRFieldReportKey { Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index });
                    _workActivitiesTransactionService.ProcessWorkActivitiesForJCPost(fullEntity.WorkActivities,
                        result.CurrentPercentComplete, result.CurrentProductionUnitsInPlace, fieldReport, jcPostingServiceFactory, new JCBatchDataDTO { LineNumber = 1 });
                }
            }

            return result;
        }

        private void AddResponsibleCompany(string contactId, Double parentIndex, Double frid, Double jobIndex)
        {
            // Links the contact to both the work activity and its field report. Document_Index and
            // Work_Act_Key_Index both hold the activity index, FR_Key_Index holds the report
            // index, and the usage, sequence and type values are fixed.
            var pjDocumentContact = new PJDocumentContact
            {
                Document_Index = parentIndex,
                Contact_Usage = 10,
                Display_Sequence = 1,
                Contact_ID = contactId,
                Document_Type = 22,
                Job_Index = jobIndex,
                FR_Key_Index = frid,
                Work_Act_Key_Index = parentIndex
            };

            _pjDocumentContactRepository.Add(pjDocumentContact);

        }

        /// <summary>
        /// Removes a Work Activities object
        /// </summary>
        /// <param name="observationIndex">The index of the observation</param>
        /// <param name="deletingFieldReport">a Boolean parameter that is set to true if the entire field report is being deleted</param>
        /// <param name="touchParent">a Boolean parameter to touch the field report parent when we delete the WorkActivity</param>
        private void Remove(Double observationIndex, bool deletingFieldReport, bool touchParent = true)
        {
            // The full entity is loaded first, so the contact record, the primary key and the
            // parent context are known before anything is deleted.
            var toRemove = Get(new PJFRWorkActivitiesKey { Wrk_Activity_Index = observationIndex });

            if (toRemove.ResponsibleCompany != null)
            {         
                // The contact record is deleted before the activity row it refers to.
                DeleteAndHandleInUse(_pjDocumentContactRepository, toRemove.ResponsibleCompany.PJDocumentContact.PrimaryKey);
            }

            DeleteAndHandleInUse(_pjfrWorkActivitiesRepository, toRemove.WorkActivities.PrimaryKey);

            // Both public callers leave this flag true.
            if (touchParent)
            {
                UpdateFieldReportParent(toRemove.FieldReportParentContext);
            }

            // Finalized is read from the context loaded before deletion. deletingFieldReport
            // chooses between the delete-report and change task descriptions.
            if (toRemove.FieldReportParentContext.Finalized)
            {
                var log = deletingFieldReport ?
                    FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.DeleteFieldReport) :
                    FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Change);

                _pjfrWorkActivitiesLoggingService.LogRemove(toRemove, log);
            }
        }

        /// <summary>
        /// Updates a Work Activities object
        /// </summary>
        /// <param name="fullEntity">An update Work Activities object</param>
        /// <param name="jcPostingServiceFactory">The Job Cost posting service facttory to process Work Activities for JC Post.</param>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        private PJFRWorkActivitiesFull Update(PJFRWorkActivitiesSave fullEntity, IJCPostingServiceFactory jcPostingServiceFactory)
        {
            // The stored state is read before any write. It supplies the old contact, the job cost
            // figures that a posting compares against, and the before-image for the change log.
            PJFRWorkActivitiesFull currentState = Get(fullEntity.WorkActivities.PrimaryKey);

            //update or remove the ResponsibleCompany PJDocumentContact record
            bool hasCurrentResponsibleCompany = !string.IsNullOrEmpty(currentState.ResponsibleCompany?.ABContact?.Contact_ID);
            // A responsible company counts as present only when its contact ID is non-empty. The
            // null-conditional chain treats a missing company or a missing ABContact as absent.
            bool hasNewResponsibleCompany = !string.IsNullOrEmpty(fullEntity.ResponsibleCompany?.ABContact?.Contact_ID);
            // Four cases follow. If both are present with different IDs, the existing record is
            // updated. If only the new one is present, a record is added. If only the old one is
            // present, its record is deleted. If both are absent, or the IDs are equal, nothing
            // changes.
            if (hasCurrentResponsibleCompany && hasNewResponsibleCompany
                && !currentState.ResponsibleCompany.ABContact.Contact_ID.Equals(fullEntity.ResponsibleCompany.ABContact.Contact_ID))
            {
                // The existing PJDocumentContact is reused with only its Contact_ID swapped, so
                // its other fields stay as stored.
                currentState.ResponsibleCompany.PJDocumentContact.Contact_ID = fullEntity.ResponsibleCompany.ABContact.Contact_ID;
                UpdateAndHandleInUse(_pjDocumentContactRepository, currentState.ResponsibleCompany.PJDocumentContact);
                // This branch identifies the job by the stored context's job number, whereas the
                // add branch below uses the job index.
                _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO()
                {
                    ABContacts = new List<string>() { fullEntity.ResponsibleCompany.ABContact.Contact_ID },
                    JobNumber = currentState.FieldReportParentContext.Job
                });
            }
            if (!hasCurrentResponsibleCompany && hasNewResponsibleCompany)
            {
                // Follows the same steps as Add: resolve the job index from the incoming parent's
                // job, link the contact, then add it to the job group by index.
                var jobIndex = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job).JobIndex;
                AddResponsibleCompany(fullEntity.ResponsibleCompany.ABContact.Contact_ID, fullEntity.WorkActivities.Wrk_Activity_Index, fullEntity.FieldReportParentContext.Field_Report_Index, jobIndex);
                _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO()
                {
                    ABContacts = new List<string>() { fullEntity.ResponsibleCompany.ABContact.Contact_ID },
                    JobIndex = jobIndex
                });
            }
            if (hasCurrentResponsibleCompany && !hasNewResponsibleCompany)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, currentState.ResponsibleCompany.PJDocumentContact.PrimaryKey);
            }

            // Posting is decided from the incoming context's Finalized flag, before the row is
            // updated, and compares against currentState. For example, Production_Units_in_Place
            // 120 against a current 100 posts with 100 passed as the current value.
            if (fullEntity.FieldReportParentContext.Finalized)
            {
                if (!fullEntity.WorkActivities.Percent_Complete.Equals(currentState.CurrentPercentComplete) ||
                    !fullEntity.WorkActivities.Production_Units_in_Place.Equals(currentState.CurrentProductionUnitsInPlace))
                {
                    var fieldReport = _pjfrFieldReportRepository.Get(new PJFRFieldReportKey { Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index });
                    _workActivitiesTransactionService.ProcessWorkActivitiesForJCPost(fullEntity.WorkActivities,
                        currentState.CurrentPercentComplete, currentState.CurrentProductionUnitsInPlace, fieldReport, jcPostingServiceFactory, new JCBatchDataDTO { LineNumber = 1 });
                }
            }

            // The activity row is written only after the contact changes and any posting.
            UpdateAndHandleInUse(_pjfrWorkActivitiesRepository, fullEntity.WorkActivities);

            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            //Log the update when the field report is finalized
            var result = Get(fullEntity.WorkActivities.PrimaryKey);
            // Logging uses the Finalized flag of the re-read result and pairs the state before the
            // update with the state after it.
            if (result.FieldReportParentContext.Finalized)
            {
                string logTaskDescription = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Change);
                _pjfrWorkActivitiesLoggingService.LogUpdate(currentState, result, logTaskDescription);
            }

            return result;
        }
    }
}
