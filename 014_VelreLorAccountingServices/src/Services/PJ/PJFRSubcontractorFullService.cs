/*
 * Manages field-report subcontractor observations as one aggregate: the subcontractor row, its
 * linked document contact and its hours-worked records. Reads build the aggregate from the
 * subcontractor repository, the contact service, the hours-worked service and the parent
 * field-report context from the base class. Writes go through the validator, then Add or Update,
 * which write the contact and hours before or around the subcontractor row, touch the parent field
 * report, re-read the stored aggregate and log only when the parent is finalized. Removal deletes
 * hours and contact before the subcontractor row itself.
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
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJFRSubcontractorFullService
        : PJFRObservationServiceBase<PJFRSubcontractor>, IPJFRSubcontractorFullService
    {
        #region Fields

        /// <summary>
        /// The fields are set once in the constructor and never reassigned, so every method of one
        /// instance shares the same collaborators.
        /// </summary>
        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        /// <summary>
        /// Used only when the parent field report is finalized; open field reports are changed
        /// without a log entry.
        /// </summary>
        private readonly ILoggingService<PJFRSubcontractorFull> _pjfrLoggingService;
        /// <summary>
        /// Owns the hours-worked child records; this class never touches their repository directly
        /// and always reads, saves and removes hours through this service.
        /// </summary>
        private readonly IPJFRSubcontractorHrsWorkedFullService _pjfrSubcontractorHrsWorkedFullService;
        private readonly IPJFRSubcontractorRepository _pjfrSubcontractorRepository;
        private readonly IPJFRSubcontractorFullServiceValidator _pjfrSubcontractorValidator;
        private readonly IPJJobDropdownRepository _pjJobDropdownRepository;
        /// <summary>
        /// Supplies new Subcontractor_Index values in Add by incrementing the counter named "PJ
        /// Document".
        /// </summary>
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        /// <summary>
        /// Adds a contact to the job's contact group whenever a contact is attached to or replaced
        /// on a subcontractor.
        /// </summary>
        private readonly IPJJCLGroupService _jclGroupService;
        #endregion

        #region Constructors

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException naming that
        /// parameter, and the parent-context repository is handed to the base class instead of
        /// being kept here.
        /// </summary>
        public PJFRSubcontractorFullService(IPJFRSubcontractorRepository pjFRSubcontractorRepository,
            IPJContactService pjContactService, IPJDocumentContactRepository pjDocumentContactRepository,
            IPJJobDropdownRepository pjJobDropdownRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJFRSubcontractorFullServiceValidator pjFRSubcontractorFullServiceValidator,
            ILoggingService<PJFRSubcontractorFull> loggingService,
            IPJJCLGroupService pjJCLGroupService,
            IPJFRSubcontractorHrsWorkedFullService pjfrSubcontractorHrsWorkedFullService,
            IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository)
            : base(pjFRFieldReportParentContextRepository)
        {
            _pjfrSubcontractorRepository = pjFRSubcontractorRepository
                                           ?? throw new ArgumentNullException(nameof(pjFRSubcontractorRepository));

            _pjContactService = pjContactService ?? throw new ArgumentNullException(nameof(pjContactService));
            _pjDocumentContactRepository = pjDocumentContactRepository
                                           ?? throw new ArgumentNullException(nameof(pjDocumentContactRepository));

            _pjJobDropdownRepository = pjJobDropdownRepository ??
                                       throw new ArgumentNullException(nameof(pjJobDropdownRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ??
                                      throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
            _pjfrSubcontractorValidator = pjFRSubcontractorFullServiceValidator
                                          ?? throw new ArgumentNullException(
                                              nameof(pjFRSubcontractorFullServiceValidator));
            _pjfrLoggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            _pjfrSubcontractorHrsWorkedFullService = pjfrSubcontractorHrsWorkedFullService
                ?? throw new ArgumentNullException(nameof(pjfrSubcontractorHrsWorkedFullService));
            _jclGroupService = pjJCLGroupService ?? throw new ArgumentNullException(nameof(pjJCLGroupService));
        }

        #endregion

        /// <summary>
        ///     Gets the subcontractor by its composite primary key, consisting only of the
        ///     the IndexKey
        /// </summary>
        /// <param name="key">The composite primary key</param>
        /// <returns>The PJFRSubcontractor</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRSubcontractorFull Get(PJFRSubcontractorKey key)
        {
            // Validation runs before any read, so an invalid key never reaches the repository.
            _pjfrSubcontractorValidator.ValidateGet(key);

            var pjSubcontractor = _pjfrSubcontractorRepository.Get(key);

            // A missing row yields null rather than an exception, so callers that dereference the
            // result depend on the row existing.
            if (pjSubcontractor == null)
            {
                return null;
            }

            // Contact and hours are looked up by the subcontractor's own index, while the parent
            // context comes from the row's Field_Report_Index.
            var pjSubcontractContact = _pjContactService.GetContactForSubcontractor(pjSubcontractor.Subcontractor_Index);

            var pjSubcontractHoursWorked =
                _pjfrSubcontractorHrsWorkedFullService.GetListBySubcontractor(pjSubcontractor.Subcontractor_Index);

            var fieldReportParentContext = GetFieldReportParentContext(pjSubcontractor.Field_Report_Index);

            return new PJFRSubcontractorFull
            {
                FieldReportParentContext = fieldReportParentContext,
                Subcontractor = pjSubcontractor,
                SubcontractorContact = pjSubcontractContact,
                HoursWorked = pjSubcontractHoursWorked
            };
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRSubcontractorFull GetBySubcontractorIndex(double sid)
        {
            // Subcontractor_Index is the only part of the key, so wrapping the index is enough to
            // reuse Get with its validation and loading.
            return Get(new PJFRSubcontractorKey { Subcontractor_Index = sid });
        }

        /// <summary>
        ///     Gets the subcontractor list by field reports into a collection
        /// </summary>
        /// <param name="observationListDTO">The observation list with the sorting and paging details</param>
        /// <returns>the subcontractor IEnumerable list</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFObservationList<PJFRSubcontractorFull> GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            _pjfrSubcontractorValidator.ValidateGetList(observationListDTO);

            // All subcontractors of the field report are loaded into memory first; sorting and
            // paging then happen in memory in the base class.
            var pjFieldReportSubcontractors =
                _pjfrSubcontractorRepository.GetListByFieldReport(observationListDTO.frid).ToList();

            var fieldReportSubcontractorPagedList = ApplySortingAndPaging(pjFieldReportSubcontractors,
                observationListDTO);

            var subcontractorFullCollection = new Collection<PJFRSubcontractorFull>();
            // The parent context is read once and the same instance is shared by every item on the
            // page.
            var fieldReportParentContext = GetFieldReportParentContext(observationListDTO.frid);

            // Only rows on the current page get their contact and hours loaded, costing two extra
            // lookups per row; a page of 20 makes 40 calls.
            foreach (var frSubcontractor in fieldReportSubcontractorPagedList.List)
            {
                subcontractorFullCollection.Add(new PJFRSubcontractorFull
                {
                    FieldReportParentContext = fieldReportParentContext,
                    Subcontractor = frSubcontractor,
                    SubcontractorContact = _pjContactService.GetContactForSubcontractor(frSubcontractor.Subcontractor_Index),
                    HoursWorked =
                        _pjfrSubcontractorHrsWorkedFullService.GetListBySubcontractor(
                            frSubcontractor.Subcontractor_Index)
                });
            }

            // TotalRowCount is taken from the paging result, not from the number of items built
            // here, so it can exceed the page size.
            var subcontractorAndCount = new PJFSubcontractorListAndCount
            {
                List = subcontractorFullCollection,
                TotalRowCount = fieldReportSubcontractorPagedList.TotalRowCount
            };

            return subcontractorAndCount;
        }

        /// <summary>
        ///     Deletes a subcontractor
        /// </summary>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // The public path always passes false for deletingFieldReport, so a finalized report
            // logs the plain remove task description.
            _pjfrSubcontractorValidator.ValidateRemove(observationDeleteDTO);

            Remove(observationDeleteDTO.ObservationIndex, false);
        }

        /// <summary>
        ///     Deletes the subcontractor list for a specific field report
        /// </summary>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport)
        {
            // Every index is checked in a separate pass before the first delete, so the checks
            // finish before anything is removed; indexList is enumerated twice, so a lazy sequence
            // is evaluated twice.
            indexList.ForEach(index => _pjfrSubcontractorValidator.Exists(new PJFRSubcontractorKey
            {
                Subcontractor_Index = index
            }, true));

            foreach (var index in indexList)
            {
                // Each removal touches the parent field report and may log, once per index.
                Remove(index, deletingFieldReport);
            }
        }

        /// <summary>
        ///     Saves the subcontractor with its sub-collections not considering permissions.
        /// </summary>
        /// <param name="fullEntity">The Subcontractor and its related collections</param>
        /// <returns>The saved Subcontractor and its related collections</returns>
        public PJFRSubcontractorFull Save(PJFRSubcontractorSave fullEntity)
        {
            // This overload has no permission attribute and skips the stamp copying and DPP checks
            // done by the other Save.
            _pjfrSubcontractorValidator.ValidateSave(fullEntity);

            // A zero index marks a new subcontractor: Subcontractor_Index 0 goes to Add, while
            // 1234 goes to Update.
            return fullEntity.Subcontractor.Subcontractor_Index.Equals(default(double))
                ? Add(fullEntity)
                : Update(fullEntity);
        }

        /// <summary>
        ///     Saves the subcontractor with the isNewObservation flag, that indicates if the observation itself is new or not
        /// </summary>
        /// <param name="fullEntity">The observation being saved</param>
        /// <param name="isNewObservation">The flag indicating if the field report is new or if it already exists</param>
        /// <returns>The observation saved</returns>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRSubcontractorFull Save(PJFRSubcontractorSave fullEntity, bool isNewObservation)
        {
            // Checked here because fullEntity is dereferenced before any validator call in this
            // overload.
            if (fullEntity == null)
            {
                throw new ArgumentNullException(nameof(fullEntity));
            }

            // Stays null for new observations and is passed that way to ValidateSaveForDpp.
            var oldEntity = default(PJFRSubcontractor);

            if (!isNewObservation)
            {
                // For an existing observation the stored row is fetched through the validator,
                // which returns it for the copy below.
                oldEntity = _pjfrSubcontractorValidator.Exists(new PJFRSubcontractorKey
                {
                    Subcontractor_Index = fullEntity.Subcontractor.Subcontractor_Index
                }, false);

                // The field report link, operator stamp, timestamp, Row_ID and Row_Version sent by
                // the caller are replaced by the stored values, including the parent context's
                // Field_Report_Index.
                fullEntity.Subcontractor.Field_Report_Index = oldEntity.Field_Report_Index;
                fullEntity.FieldReportParentContext.Field_Report_Index = oldEntity.Field_Report_Index;
                fullEntity.Subcontractor.Operator_Stamp = oldEntity.Operator_Stamp;
                fullEntity.Subcontractor.DateTimeStamp = oldEntity.DateTimeStamp;
                fullEntity.Subcontractor.Row_ID = oldEntity.Row_ID;
                fullEntity.Subcontractor.Row_Version = oldEntity.Row_Version;

                // Stored hours are read so their stamps and row versions can be carried onto
                // matching incoming rows.
                var subcontractorHoursWorked =
                    _pjfrSubcontractorHrsWorkedFullService.GetListBySubcontractor(oldEntity.Subcontractor_Index)
                        .ToList();

                if (fullEntity.HoursWorked != null)
                {
                    var updateList = fullEntity.HoursWorked.ToList();
                    // Matching is by Sub_Hrs_Wrkd_Index; with stored {5, 7} and incoming {5, 9},
                    // row 5 gets the stored stamps, row 9 keeps its own values and row 7 is not
                    // touched here.
                    subcontractorHoursWorked.ForEach(hw =>
                    {
                        var matchingHoursWorked =
                            updateList.Where(h => h.Sub_Hrs_Wrkd_Index == hw.Sub_Hrs_Wrkd_Index)
                                .FirstOrDefault();

                        if (matchingHoursWorked != null)
                        {
                            matchingHoursWorked.DateTimeStamp = hw.DateTimeStamp;
                            matchingHoursWorked.Row_ID = hw.Row_ID;
                            matchingHoursWorked.Row_Version = hw.Row_Version;
                            matchingHoursWorked.Operator_Stamp = hw.Operator_Stamp;
                        }
                    });

                    // The materialized list holding the updated items replaces the caller's
                    // sequence, so later steps see the copied stamps.
                    fullEntity.HoursWorked = updateList;
                }
            }

            // The parent context is re-read by its (possibly overwritten) Field_Report_Index and
            // passed with the caller's context to the base class's CopyParent.
            CopyParent(
                GetFieldReportParentContext(fullEntity.FieldReportParentContext.Field_Report_Index),
                fullEntity.FieldReportParentContext);

            // DPP validation sees both the incoming aggregate and the stored row, which is null
            // for a new observation.
            _pjfrSubcontractorValidator.ValidateSaveForDpp(fullEntity, oldEntity);

            // This overload chooses Add or Update by the flag, not by whether the index is zero.
            return isNewObservation ? Add(fullEntity) : Update(fullEntity);
        }

        #region Private Methods

        /// <summary>
        ///     Adds a subcontractor
        /// </summary>
        private PJFRSubcontractorFull Add(PJFRSubcontractorSave fullEntity)
        {
            // Incrementing the counter reserves a new index; its LastIndex becomes the
            // subcontractor's primary key.
            var keyFactory = new PJKeyFactoryKey { Name = "PJ Document" };
            var document = _pjKeyFactoryRepository.IncrementIndex(keyFactory);

            fullEntity.Subcontractor.Subcontractor_Index = document.LastIndex;
            fullEntity.Subcontractor.Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index;
            // Row_ID is cleared so any value sent by the caller is not stored with the new row.
            fullEntity.Subcontractor.Row_ID = null;

            // A contact is attached only when a Contact_ID was sent; the job index is resolved
            // from the job number in the parent context, and the contact row is written before the
            // subcontractor row.
            if (fullEntity?.SubcontractorContact?.Contact_ID != null)
            {
                var job = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job);
                var jobIndex = job.JobIndex;
                AddSubcontractorContact(
                    fullEntity.SubcontractorContact.Contact_ID,
                    fullEntity.Subcontractor.Subcontractor_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index,
                    jobIndex);
            }

            // Computed before the subcontractor row is stored; null and empty hours lists both
            // skip the child save.
            var hoursWorkedExists = fullEntity.HoursWorked != null && fullEntity.HoursWorked.Any();

            _pjfrSubcontractorRepository.Add(fullEntity.Subcontractor);

            if (hoursWorkedExists)
            {
                foreach (var pjfrSubcontractorHrsWorked in fullEntity.HoursWorked)
                {
                    // Each hours row is linked to the new subcontractor index and saved with the
                    // parent's finalized flag.
                    SaveSubcontractorHoursWorked(pjfrSubcontractorHrsWorked, fullEntity.Subcontractor.Subcontractor_Index,
                        fullEntity.FieldReportParentContext.Finalized);
                }
            }

            // The parent field report is updated after the subcontractor and its children are
            // written.
            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            // The stored aggregate is re-read so the caller receives contact and hours as
            // persisted rather than as sent.
            var subcontractor = Get(fullEntity.Subcontractor.PrimaryKey);

            if (subcontractor.FieldReportParentContext.Finalized)
            {
                var description = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Remove);
                _pjfrLoggingService.LogAdd(subcontractor, description);
            }

            return subcontractor;
        }

        /// <summary>
        /// Builds the document contact that ties a contact to both the subcontractor and its field
        /// report: Document_Index and FR_SUB_Key_Index both hold the subcontractor index.
        /// </summary>
        private void AddSubcontractorContact(string contactId, double parentIndex, double frid, double jobIndex)
        {
            var subcontractorContact = new PJDocumentContact
            {
                Document_Index = parentIndex,
                Contact_Usage = 20,
                Display_Sequence = 1,
                Contact_ID = contactId,
                Document_Type = 20,
                Job_Index = jobIndex,
                FR_Key_Index = frid,
                FR_SUB_Key_Index = parentIndex
            };

            // The contact row is stored first, then the same contact is added to the job by
            // JobIndex, while Update adds it by job number instead.
            _pjDocumentContactRepository.Add(subcontractorContact);
            _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO
            {
                ABContacts = new List<string>
                {
                    contactId,
                },
                JobIndex = jobIndex,
            });
        }

        /// <summary>
        /// Reconciles stored hours with incoming hours by Sub_Hrs_Wrkd_Index; when both lists are
        /// null or empty nothing is done.
        /// </summary>
        private void PJFRSubcontractorFullSubcontractorHoursWorkedUpdate(
            IList<PJFRSubcontractorHrsWorked> newHoursWorked,
            IList<PJFRSubcontractorHrsWorked> oldHoursWorked, double parentRecordIndex, bool fieldReportIsFinalized)
        {
            var oldHoursWorkedExists = oldHoursWorked != null && oldHoursWorked.Any();
            var newHoursWorkedExists = newHoursWorked != null && newHoursWorked.Any();

            // Stored hours with no incoming hours: every stored row is removed.
            if (oldHoursWorkedExists && newHoursWorkedExists == false)
            {
                foreach (var pjfrSubcontractorHrsWorked in oldHoursWorked)
                {
                    _pjfrSubcontractorHrsWorkedFullService.Remove(new PJFRSubcontractorHrsWorkedDeleteDTO
                    {
                        FieldReportIsFinalized = fieldReportIsFinalized,
                        SubcontractorHrsWorkedIndex = pjfrSubcontractorHrsWorked.Sub_Hrs_Wrkd_Index
                    });
                }

                return;
            }

            // Incoming hours with no stored hours: every incoming row is saved.
            if (oldHoursWorkedExists == false && newHoursWorkedExists)
            {
                foreach (var pjfrSubcontractorHrsWorked in newHoursWorked)
                {
                    SaveSubcontractorHoursWorked(pjfrSubcontractorHrsWorked, parentRecordIndex, fieldReportIsFinalized);
                }

                return;
            }

            // Both present: stored rows missing from the incoming list are removed, then every
            // incoming row is saved; with stored {5, 7} and incoming {5, 9}, row 7 is removed and
            // rows 5 and 9 are saved.
            if (oldHoursWorkedExists && newHoursWorkedExists)
            {
                foreach (var pjfrSubcontractorHrsWorked in oldHoursWorked)
                {
                    var exists =
                        newHoursWorked.Any(hoursWorked =>
                            hoursWorked.PrimaryKey.Sub_Hrs_Wrkd_Index
                                .Equals(pjfrSubcontractorHrsWorked.PrimaryKey.Sub_Hrs_Wrkd_Index));

                    if (exists == false)
                    {
                        _pjfrSubcontractorHrsWorkedFullService.Remove(new PJFRSubcontractorHrsWorkedDeleteDTO
                        {
                            FieldReportIsFinalized = fieldReportIsFinalized,
                            SubcontractorHrsWorkedIndex = pjfrSubcontractorHrsWorked.Sub_Hrs_Wrkd_Index
                        });
                    }
                }

                foreach (var pjfrSubcontractorHrsWorked in newHoursWorked)
                {
                    SaveSubcontractorHoursWorked(pjfrSubcontractorHrsWorked, parentRecordIndex, fieldReportIsFinalized);
                }
            }
        }

        /// <summary>
        ///     Deletes a subcontractor
        /// </summary>
        private void Remove(double observationIndex, bool deletingFieldReport, bool touchParent = true)
        {
            // The full aggregate is loaded first so the hours, contact and parent context are
            // known before anything is deleted.
            var subcontractor = Get(new PJFRSubcontractorKey { Subcontractor_Index = observationIndex });

            if (subcontractor.HoursWorked != null && subcontractor.HoursWorked.Any())
            {
                // Hours rows are removed before the subcontractor row, each carrying the parent's
                // finalized flag.
                foreach (var pjFrSubcontractorHrsWorked in subcontractor.HoursWorked)
                {
                    _pjfrSubcontractorHrsWorkedFullService.Remove(new PJFRSubcontractorHrsWorkedDeleteDTO
                    {
                        FieldReportIsFinalized = subcontractor.FieldReportParentContext.Finalized,
                        SubcontractorHrsWorkedIndex = pjFrSubcontractorHrsWorked.Sub_Hrs_Wrkd_Index
                    });
                }
            }

            // The document contact is deleted only when an address-book contact was loaded, and it
            // is deleted by the PJDocumentContact key.
            if (subcontractor?.SubcontractorContact?.ABContact != null)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository,
                    subcontractor.SubcontractorContact.PJDocumentContact.PrimaryKey);
            }

            // The subcontractor row is deleted last, after its children, through the base class's
            // in-use handling.
            DeleteAndHandleInUse(_pjfrSubcontractorRepository, subcontractor.Subcontractor.PrimaryKey);

            // touchParent defaults to true and both callers in this class leave the default, so
            // the parent is always updated here.
            if (touchParent)
            {
                UpdateFieldReportParent(subcontractor.FieldReportParentContext);
            }

            if (subcontractor.FieldReportParentContext.Finalized)
            {
                // Removals made while deleting the whole field report get a different log
                // description than single removals.
                var description = deletingFieldReport
                    ? FieldReportLoggingConstants.GetTaskDescriptionFromEnum(
                        FieldReportLoggingConstants.LogTask.DeleteFieldReport)
                    : FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Remove);
                _pjfrLoggingService.LogRemove(subcontractor, description);
            }
        }

        /// <summary>
        /// Sets the parent link on the caller's object in place, then hands it to the hours
        /// service, which performs the save.
        /// </summary>
        private void SaveSubcontractorHoursWorked(PJFRSubcontractorHrsWorked pjfrSubcontractorHrsWorked,
            double parentIndex, bool fieldReportIsFinalized)
        {
            pjfrSubcontractorHrsWorked.Subcontract_Index = parentIndex;

            _pjfrSubcontractorHrsWorkedFullService.Save(new PJFRSubcontractorHrsWorkedSave
            {
                FieldReportIsFinalized = fieldReportIsFinalized,
                SubcontractorHrsWorked = pjfrSubcontractorHrsWorked
            });
        }

        /// <summary>
        ///     Updates a subcontractor
        /// </summary>
        private PJFRSubcontractorFull Update(PJFRSubcontractorSave fullEntity)
        {
            // The stored aggregate is read before any change, both to compare contacts and hours
            // and as the before-image for logging.
            var oldSubcontractor = Get(fullEntity.Subcontractor.PrimaryKey);

            // The old contact counts as present by its address-book Contact_ID, the new one by the
            // Contact_ID sent by the caller.
            var oldContactExists = oldSubcontractor?.SubcontractorContact?.ABContact?.Contact_ID != null;
            var newContactExists = fullEntity?.SubcontractorContact?.Contact_ID != null;

            // A changed contact reuses the existing document contact row with the new Contact_ID,
            // then adds the new contact to the job by the stored job number.
            if (oldContactExists && newContactExists &&
                oldSubcontractor.SubcontractorContact.ABContact.Contact_ID
                    .Equals(fullEntity.SubcontractorContact.Contact_ID) == false)
            {
                oldSubcontractor.SubcontractorContact.PJDocumentContact.Contact_ID =
                    fullEntity.SubcontractorContact.Contact_ID;

                UpdateAndHandleInUse(_pjDocumentContactRepository,
                    oldSubcontractor.SubcontractorContact.PJDocumentContact);
                _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO
                {
                    ABContacts = new List<string>
                    {
                        fullEntity.SubcontractorContact.Contact_ID,
                    },
                    JobNumber = oldSubcontractor.FieldReportParentContext.Job,
                });
            }

            // No stored contact but one sent: a new document contact row is created as in Add.
            if (oldContactExists == false && newContactExists)
            {
                var job = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job);
                var jobIndex = job.JobIndex;

                AddSubcontractorContact(
                    fullEntity.SubcontractorContact.Contact_ID,
                    fullEntity.Subcontractor.Subcontractor_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index,
                    jobIndex);
            }

            // A stored contact but none sent: its document contact row is deleted; an unchanged
            // contact causes no contact write at all.
            if (oldContactExists && newContactExists == false)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository,
                    oldSubcontractor.SubcontractorContact.PJDocumentContact.PrimaryKey);
            }

            // Hours are reconciled only when incoming hours are non-empty; a null or empty list
            // leaves the stored hours as they are.
            var subcontractorHoursWorkedExist = fullEntity.HoursWorked != null && fullEntity.HoursWorked.Any();

            if (subcontractorHoursWorkedExist)
            {
                var newHoursWorked = fullEntity.HoursWorked.ToList();
                var oldHoursWorked = oldSubcontractor.HoursWorked.ToList();

                PJFRSubcontractorFullSubcontractorHoursWorkedUpdate(newHoursWorked, oldHoursWorked,
                    fullEntity.Subcontractor.Subcontractor_Index,
                    fullEntity.FieldReportParentContext.Finalized);
            }

            // The subcontractor row is written after its contact and hours, through the base
            // class's in-use handling.
            UpdateAndHandleInUse(_pjfrSubcontractorRepository, fullEntity.Subcontractor);

            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            // The updated aggregate is re-read so the log compares stored before and after states
            // and the caller gets what was persisted.
            var pjSubcontractor = Get(fullEntity.Subcontractor.PrimaryKey);

            if (pjSubcontractor.FieldReportParentContext.Finalized)
            {
                var description = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.Remove);
                _pjfrLoggingService.LogUpdate(oldSubcontractor, pjSubcontractor, description);
            }

            return pjSubcontractor;
        }

        #endregion Private Methods
    }
}
