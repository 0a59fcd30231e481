/*
 * Loads, saves and removes material observations on field reports, each joined with up to three
 * role contacts: received by, freight company and purchased from. Get is the central read: it
 * loads the material row, its contacts (matched to roles by usage code) and the parent
 * field-report context. Add and Update call Get again after writing, so the result and the log
 * entry reflect what was stored. Writes insert or change document-contact rows per role, register
 * the contact with the job's contact group, persist the material and then update the parent
 * report. Logging occurs only when the parent report is finalized.
 */
using Microsoft.Practices.ObjectBuilder2;
using static VelreLor.AccountingCore.Constants.PJConstants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Generic base over PJFRMaterial supplies the inherited helpers used here:
    /// GetFieldReportParentContext, ApplySortingAndPaging, CopyParent, UpdateFieldReportParent,
    /// DeleteAndHandleInUse and UpdateAndHandleInUse.
    /// </summary>
    public class PJFRMaterialFullService
        : PJFRObservationServiceBase<PJFRMaterial>, IPJFRMaterialFullService
    {
        #region Fields
        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        /// <summary>
        /// Used only in Add, Update and Remove, and only when the parent report's Finalized flag is
        /// set.
        /// </summary>
        private readonly ILoggingService<PJFRMaterialFull> _pjfrLoggingService;
        private readonly IPJFRMaterialRepository _pjfrMaterialRepository;
        private readonly IPJFRMaterialFullServiceValidator _pjfrMaterialValidator;
        private readonly IPJJobDropdownRepository _pjJobDropdownRepository;
        /// <summary>
        /// Source of new Material_Index values; see Add.
        /// </summary>
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        /// <summary>
        /// Every contact linked to a material is also added to the job's contact group through this
        /// service.
        /// </summary>
        private readonly IPJJCLGroupService _jclGroupService;
        #endregion

        #region Constructor
        /// <summary>
        /// Each injected dependency is null-checked and throws ArgumentNullException with its
        /// parameter name; the parent-context repository is passed straight to the base constructor
        /// without a check here.
        /// </summary>
        public PJFRMaterialFullService(IPJFRMaterialRepository pjFRMaterialRepository,
            IPJContactService pjContactService,
            IPJDocumentContactRepository pjDocumentContactRepository,
            IPJJobDropdownRepository pjJobDropdownRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJFRMaterialFullServiceValidator pjFRMaterialFullServiceValidator,
            ILoggingService<PJFRMaterialFull> loggingService,
            IPJJCLGroupService pjJCLGroupService,
            IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository)
            : base(pjFRFieldReportParentContextRepository)
        {
            _pjfrMaterialRepository = pjFRMaterialRepository ?? throw new ArgumentNullException(nameof(pjFRMaterialRepository));
            _pjContactService = pjContactService ?? throw new ArgumentNullException(nameof(pjContactService));
            _pjDocumentContactRepository = pjDocumentContactRepository ?? throw new ArgumentNullException(nameof(pjDocumentContactRepository));
            _pjJobDropdownRepository = pjJobDropdownRepository ?? throw new ArgumentNullException(nameof(pjJobDropdownRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
            _pjfrMaterialValidator = pjFRMaterialFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRMaterialFullServiceValidator));
            _pjfrLoggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            _jclGroupService = pjJCLGroupService ?? throw new ArgumentNullException(nameof(pjJCLGroupService));
        }
        #endregion

        /// <summary>
        /// Validation runs before any repository access, so every path through Get (including the
        /// re-reads in Add, Update and Remove) is validated.
        /// </summary>
        public PJFRMaterialFull Get(PJFRMaterialKey key)
        {
            _pjfrMaterialValidator.ValidateGet(key);

            PJFRMaterial pjFRMaterialEntity
                = _pjfrMaterialRepository.Get(key);

            // A missing material row yields null rather than an exception; no contact or parent
            // lookups run in that case.
            if (pjFRMaterialEntity == null)
            {
                return null;
            }

            // All contacts for the material come back in one call; each role below takes the first
            // contact whose Contact_Usage equals that role's code. A role with no match stays
            // null. For example, contacts tagged ReceivedBy and PurchasedFrom leave FreightCompany
            // null.
            IEnumerable<PJContact> contactsForMaterial
                = _pjContactService.GetContactsForMaterial(pjFRMaterialEntity.Material_Index);

            // Parent context is looked up by the material's own Field_Report_Index, not by
            // anything in the key.
            PJFRFieldReportParentContext fieldReportParentContext = GetFieldReportParentContext(pjFRMaterialEntity.Field_Report_Index);

            return new PJFRMaterialFull
            {
                Material = pjFRMaterialEntity,
                ReceivedBy = contactsForMaterial.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJFRContactUsageSelectionEnum.FRMaterialReceivedBy)),
                FreightCompany = contactsForMaterial.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJFRContactUsageSelectionEnum.FRMaterialFreightCompany)),
                PurchasedFrom = contactsForMaterial.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJFRContactUsageSelectionEnum.FRMaterialPurchasedFrom)),
                FieldReportParentContext = fieldReportParentContext
            };
        }

        /// <summary>
        /// Wraps the index in a key so the call goes through Get and its validation.
        /// </summary>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRMaterialFull GetByMaterialIndex(double mid) =>
            Get(new PJFRMaterialKey { Material_Index = mid });

        /// <summary>
        /// Builds one page of materials for a field report, each with its three role contacts and a
        /// shared parent context.
        /// </summary>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFObservationList<PJFRMaterialFull> GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            _pjfrMaterialValidator.ValidateGetList(observationListDTO);

            // Loaded once and reused for every item on the page, since all materials in this list
            // share the same field report.
            PJFRFieldReportParentContext fieldReportParentContext = GetFieldReportParentContext(observationListDTO.frid);

            // Every material for the report is materialized before sorting and paging are applied
            // in memory by the base helper.
            List<PJFRMaterial> list =
                _pjfrMaterialRepository.GetListByFieldReport(observationListDTO.frid).ToList();

            PJFObservationList<PJFRMaterial> materialListWrapper =
                ApplySortingAndPaging(list, observationListDTO);

            Collection<PJFRMaterialFull> materialFullCollection = new Collection<PJFRMaterialFull>();

            // Contacts are fetched per material on the page, so the number of contact lookups
            // equals the page size, not the full list size.
            foreach (PJFRMaterial dbEntity in materialListWrapper.List)
            {
                IEnumerable<PJContact> contactsForMaterial = _pjContactService.GetContactsForMaterial(dbEntity.Material_Index);

                materialFullCollection.Add(new PJFRMaterialFull
                {
                    Material = dbEntity,
                    ReceivedBy = contactsForMaterial.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJFRContactUsageSelectionEnum.FRMaterialReceivedBy)),
                    FreightCompany = contactsForMaterial.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJFRContactUsageSelectionEnum.FRMaterialFreightCompany)),
                    PurchasedFrom = contactsForMaterial.FirstOrDefault(contact => contact.PJDocumentContact.Contact_Usage.Equals((short)PJFRContactUsageSelectionEnum.FRMaterialPurchasedFrom)),
                    FieldReportParentContext = fieldReportParentContext
                });
            }

            // The result's count comes from the paging wrapper, not from the number of items in
            // materialFullCollection. PJFMaterialListAndCount must be a
            // PJFObservationList<PJFRMaterialFull> for this return to compile.
            return new PJFMaterialListAndCount
            {
                List = materialFullCollection,
                TotalRowCount = materialListWrapper.TotalRowCount
            };
        }

        /// <summary>
        /// Single delete from the UI side: deletingFieldReport is false, so a finalized report logs
        /// the removal under the visitor task.
        /// </summary>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            _pjfrMaterialValidator.ValidateRemove(observationDeleteDTO);
            Remove(observationDeleteDTO.ObservationIndex, false);
        }

        /// <summary>
        /// Every index is passed to the validator's Exists check before the first removal, so
        /// indexList is enumerated twice. deletingFieldReport picks the log task in the private
        /// Remove.
        /// </summary>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport)
        {
            indexList.ForEach(index => _pjfrMaterialValidator.Exists(new PJFRMaterialKey { Material_Index = index }, true));

            foreach (double observationIndex in indexList)
            {
                Remove(observationIndex, deletingFieldReport);
            }
        }

        /// <summary>
        /// Add or update is chosen from the material index itself. Example: Material_Index 0 goes
        /// to Add, which assigns a new index; 1234 goes to Update.
        /// </summary>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRMaterialFull Save(PJFRMaterialFull fullEntity)
        {
            _pjfrMaterialValidator.ValidateSave(fullEntity);

            return fullEntity.Material.Material_Index.Equals(0) ? Add(fullEntity) : Update(fullEntity);
        }


        /// <summary>
        /// Overload where the caller states whether the observation is new. For an existing one,
        /// the stored row supplies values the client may not change.
        /// </summary>
        [SageRequiredPermission(Task = "MP > Field Reports")]
        public PJFRMaterialFull Save(PJFRMaterialFull fullEntity, bool isNewObservation)
        {
            if (fullEntity == null)
            {
                throw new ArgumentNullException(nameof(fullEntity));
            }

            PJFRMaterial dbEntity = null;
            if (!isNewObservation)
            {
                // Exists with false returns the stored entity; its Field_Report_Index, operator
                // stamp, timestamp, Row_ID and Row_Version overwrite the incoming values. This
                // keeps the material on its stored report and carries the stored row version into
                // the update.
                dbEntity = _pjfrMaterialValidator.Exists(new PJFRMaterialKey { Material_Index = fullEntity.Material.Material_Index }, false);
                fullEntity.Material.Field_Report_Index = dbEntity.Field_Report_Index;
                fullEntity.FieldReportParentContext.Field_Report_Index = dbEntity.Field_Report_Index;
                fullEntity.Material.Operator_Stamp = dbEntity.Operator_Stamp;
                fullEntity.Material.DateTimeStamp = dbEntity.DateTimeStamp;
                fullEntity.Material.Row_ID = dbEntity.Row_ID;
                fullEntity.Material.Row_Version = dbEntity.Row_Version;
            }
            // Parent context is reloaded by Field_Report_Index and copied into the caller's
            // context object before validation. For existing rows that index was just taken from
            // the stored row.
            CopyParent(GetFieldReportParentContext(fullEntity.FieldReportParentContext.Field_Report_Index), fullEntity.FieldReportParentContext);

            // dbEntity is null for new observations, so the validator receives no stored row in
            // that case.
            _pjfrMaterialValidator.ValidateSaveForDpp(fullEntity, dbEntity);

            return isNewObservation ? Add(fullEntity) : Update(fullEntity);
        }

        #region Private Methods
        /// <summary>
        /// Inserts a material: assign index, link contacts, insert row, touch parent, re-read, log.
        /// </summary>
        private PJFRMaterialFull Add(PJFRMaterialFull fullEntity)
        {
            // The counter named "PJ Document" is incremented, and its LastIndex becomes the new
            // material index. That index is also the Document_Index of the contacts below.
            PJKeyFactoryKey pjKeyFactoryKey = new PJKeyFactoryKey { Name = "PJ Document" };
            PJKeyFactory pjKeyFactory = _pjKeyFactoryRepository.IncrementIndex(pjKeyFactoryKey);

            fullEntity.Material.Material_Index = pjKeyFactory.LastIndex;
            fullEntity.Material.Field_Report_Index = fullEntity.FieldReportParentContext.Field_Report_Index;
            // Row_ID is cleared so no client-supplied row id reaches the insert.
            fullEntity.Material.Row_ID = null;

            // Job index is resolved from the parent context's job number and stored on each
            // document contact.
            double pjJobDropdownJobIndex = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job).JobIndex;

            // Only a null Contact_ID skips a role here, so an empty string still creates a contact
            // row. The contact rows are written before the material row itself.
            if (fullEntity.FreightCompany?.ABContact?.Contact_ID != null)
            {
                AddFreightCompany(
                    fullEntity.FreightCompany.ABContact.Contact_ID,
                    fullEntity.Material.Material_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index,
                    pjJobDropdownJobIndex);
            }
            if (fullEntity.PurchasedFrom?.ABContact?.Contact_ID != null)
            {
                AddPurchasedFrom(
                    fullEntity.PurchasedFrom.ABContact.Contact_ID,
                    fullEntity.Material.Material_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index,
                    pjJobDropdownJobIndex);
            }
            if (fullEntity.ReceivedBy?.ABContact?.Contact_ID != null)
            {
                AddReceivedBy(
                    fullEntity.ReceivedBy.ABContact.Contact_ID,
                    fullEntity.Material.Material_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index,
                    pjJobDropdownJobIndex);
            }

            _pjfrMaterialRepository.Add(fullEntity.Material);

            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            // Re-read through Get so the returned object and the log entry carry stored contacts
            // and current parent context.
            PJFRMaterialFull addedMaterial = Get(fullEntity.Material.PrimaryKey);

            if (addedMaterial.FieldReportParentContext.Finalized)
            {
                var task = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.FIELD_REPORT_VISITOR);
                _pjfrLoggingService.LogAdd(addedMaterial, task);
            }

            return addedMaterial;
        }

        private void AddFreightCompany(string contactId, double parentIndex, double frid, double jobIndex)
        {
            AddPJDocumentContactAndUpdateJCL(contactId, parentIndex, frid, jobIndex,
                (short)PJFRContactUsageSelectionEnum.FRMaterialFreightCompany);
        }

        /// <summary>
        /// Shared insert for all three roles, differing only in contactUsage.
        /// </summary>
        private void AddPJDocumentContactAndUpdateJCL(string contactId,
            double parentIndex,
            double frid,
            double jobIndex,
            short contactUsage)
        {
            // Document_Index and Material_Key_Index both hold the material index. Display_Sequence
            // is fixed at 1 and Document_Type at 19.
            PJDocumentContact pjDocumentContact = new PJDocumentContact
            {
                Document_Index = parentIndex,
                Contact_Usage = contactUsage,
                Display_Sequence = 1,
                Contact_ID = contactId,
                Document_Type = 19,
                Job_Index = jobIndex,
                FR_Key_Index = frid,
                Material_Key_Index = parentIndex
            };
            _pjDocumentContactRepository.Add(pjDocumentContact);

            // Registers the contact with the job by JobIndex; the update path in
            // VisitorFullUpdateContact registers by JobNumber instead.
            _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO { ABContacts = new List<string> { contactId }, JobIndex = jobIndex });
        }

        private void AddPurchasedFrom(string contactId, double parentIndex, double frid, double jobIndex)
        {
            AddPJDocumentContactAndUpdateJCL(contactId, parentIndex, frid, jobIndex,
                (short)PJFRContactUsageSelectionEnum.FRMaterialPurchasedFrom);
        }

        private void AddReceivedBy(string contactId, double parentIndex, double frid, double jobIndex)
        {
            AddPJDocumentContactAndUpdateJCL(contactId, parentIndex, frid, jobIndex,
                (short)PJFRContactUsageSelectionEnum.FRMaterialReceivedBy);
        }

        /// <summary>
        /// Snapshot is taken through Get before any delete, so logging can still report the removed
        /// material and its contacts. touchParent defaults to true, and every call in this class
        /// uses the default.
        /// </summary>
        private void Remove(double observationIndex, bool deletingFieldReport, bool touchParent = true)
        {
            PJFRMaterialFull original = Get(new PJFRMaterialKey { Material_Index = observationIndex });

            // Each role contact row is deleted only if that role was found on the material.
            if (original.FreightCompany != null)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, original.FreightCompany.PJDocumentContact.PrimaryKey);
            }
            if (original.PurchasedFrom != null)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, original.PurchasedFrom.PJDocumentContact.PrimaryKey);
            }
            if (original.ReceivedBy != null)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, original.ReceivedBy.PJDocumentContact.PrimaryKey);
            }
            // Material row is removed after its document-contact rows.
            DeleteAndHandleInUse(_pjfrMaterialRepository, original.Material.PrimaryKey);

            if (touchParent)
            {
                UpdateFieldReportParent(original.FieldReportParentContext);
            }

            // Finalized comes from the context captured before deletion. Deleting a whole report
            // logs under FIELD_REPORT; single removals log under FIELD_REPORT_VISITOR.
            if (original.FieldReportParentContext.Finalized)
            {
                var task = deletingFieldReport
                    ? FieldReportLoggingConstants.GetTaskDescriptionFromEnum(
                        FieldReportLoggingConstants.LogTask.FIELD_REPORT)
                    : FieldReportLoggingConstants.GetTaskDescriptionFromEnum(
                        FieldReportLoggingConstants.LogTask.FIELD_REPORT_VISITOR);
                _pjfrLoggingService.LogRemove(original, task);
            }
        }

        /// <summary>
        /// Stored state is read first; it drives the per-role contact diff and serves as the
        /// before-image for LogUpdate.
        /// </summary>
        private PJFRMaterialFull Update(PJFRMaterialFull fullEntity)
        {
            PJFRMaterialFull dbMaterialFull
                = Get(fullEntity.Material.PrimaryKey);

            double pjJobDropdownJobIndex = _pjJobDropdownRepository.GetByJCJob(fullEntity.FieldReportParentContext.Job).JobIndex;

            // For each role, VisitorFullUpdateContact changes or deletes an existing row itself
            // and returns true only when a new row must be inserted here.
            if (VisitorFullUpdateContact(dbMaterialFull.ReceivedBy, fullEntity.ReceivedBy, fullEntity.FieldReportParentContext.Job))
            {
                AddReceivedBy(fullEntity.ReceivedBy.ABContact.Contact_ID,
                    fullEntity.Material.Material_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index,
                    pjJobDropdownJobIndex);
            }

            if (VisitorFullUpdateContact(dbMaterialFull.FreightCompany, fullEntity.FreightCompany, fullEntity.FieldReportParentContext.Job))
            {
                AddFreightCompany(fullEntity.FreightCompany.ABContact.Contact_ID,
                    fullEntity.Material.Material_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index,
                    pjJobDropdownJobIndex);
            }

            if (VisitorFullUpdateContact(dbMaterialFull.PurchasedFrom, fullEntity.PurchasedFrom, fullEntity.FieldReportParentContext.Job))
            {
                AddPurchasedFrom(fullEntity.PurchasedFrom.ABContact.Contact_ID,
                    fullEntity.Material.Material_Index,
                    fullEntity.FieldReportParentContext.Field_Report_Index,
                    pjJobDropdownJobIndex);
            }

            // Material row is written after contact changes, and the parent is touched after that.
            UpdateAndHandleInUse(_pjfrMaterialRepository, fullEntity.Material);

            UpdateFieldReportParent(fullEntity.FieldReportParentContext);

            PJFRMaterialFull updatedFull = Get(fullEntity.Material.PrimaryKey);

            // Logged with the earlier snapshot and the fresh read, only for finalized reports.
            if (updatedFull.FieldReportParentContext.Finalized)
            {
                var task = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.FIELD_REPORT_VISITOR);
                _pjfrLoggingService.LogUpdate(dbMaterialFull, updatedFull, task);
            }

            return updatedFull;
        }

        /// <summary>
        /// Returns false when the Original Item and Update item pairs dont meet conditions
        /// </summary>
        private bool VisitorFullUpdateContact(PJContact dbContact, PJContact updateContact, string job)
        {
            // Null or empty Contact_ID counts as absent. Both present and different: the stored
            // row is repointed to the new ID, the contact joins the job group, and the result is
            // false. Both equal, or both absent: nothing changes and the result is false. Only the
            // update present: true, so the caller inserts. Only the stored one present: its row is
            // deleted and the result is false. Example: stored "A", incoming "B" updates the row
            // to "B".
            bool foundOriginal = !string.IsNullOrEmpty(dbContact?.ABContact?.Contact_ID);
            bool foundUpdate = !string.IsNullOrEmpty(updateContact?.ABContact?.Contact_ID);

            if (foundOriginal && foundUpdate
                && !dbContact.ABContact.Contact_ID.Equals(updateContact.ABContact.Contact_ID))
            {
                // This mutates dbContact, which belongs to the stored snapshot Update later passes
                // to LogUpdate as the before-image.
                dbContact.PJDocumentContact.Contact_ID = updateContact.ABContact.Contact_ID;
                UpdateAndHandleInUse(_pjDocumentContactRepository, dbContact.PJDocumentContact);
                _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO { ABContacts = new List<string> { updateContact.ABContact.Contact_ID }, JobNumber = job });
            }

            // No stored row exists yet, so the caller must insert one through the matching Add
            // method.
            if (!foundOriginal && foundUpdate)
            {
                return true;
            }

            // Incoming role cleared: the existing document-contact row is removed rather than
            // updated.
            if (foundOriginal && !foundUpdate)
            {
                DeleteAndHandleInUse(_pjDocumentContactRepository, dbContact.PJDocumentContact.PrimaryKey);
            }

            return false;
        }
        #endregion
    }
}
