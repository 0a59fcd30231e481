/*
 * Adds, updates and deletes the pricing lines of a change request, and builds the starting DTO for
 * a new line. Each save or delete opens one transaction and loads the change request, its lines,
 * add-ons and totals. It then changes the lines and has the calculator recompute totals. Only rows
 * that differ from reflection-made snapshot copies are written back. It then rewrites the line's
 * vendor and miscellaneous contacts and hands the before and after states to the transaction
 * handler. The snapshots are compared by position, so every list is ordered by its index before it
 * is copied. Data-conflict errors surface as ConcurrencyException.
 */
using Microsoft.Practices.ObjectBuilder2;
using Unity;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// The service for saving a CR Change Event grid pricing grid line
    /// </summary>
    public class PJDCRGridLineService : IPJDCRGridLineService
    {
        #region Properties

        /// <summary>
        /// Contact_Usage value under which UpdateContact stores and looks up a line's miscellaneous
        /// contact.
        /// </summary>
        private const short MiscellaneousContactUsage = 15;

        /// <summary>
        /// Contact_Usage value under which UpdateContact stores and looks up a line's vendor
        /// contact.
        /// </summary>
        private const short VendorContactUsage = 16;

        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;

        /// <summary>
        /// Supplies new detail indexes through the named counter used in GenerateCRDetailIndex.
        /// </summary>
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;

        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;

        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;

        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;

        private readonly IPJCommitmentCoDetailRepository _pjCommitmentCoDetailRepository;

        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;

        private readonly IJCStandardCategoryThinRepository _jcStandardCategoryThinRepository;

        private readonly IJCMCostCodeForExistenceCheckRepository _jcmCostCodeForExistenceRepository;

        private readonly IPJDCRGridLineServiceValidator _pjdcrGridLineServiceValidator;

        private readonly IPJDAddOnRepository _pjdAddOnRepository;

        /// <summary>
        /// Opens the transaction that wraps each save and delete, so all their reads and writes
        /// share one unit.
        /// </summary>
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;

        /// <summary>
        /// Recomputes line and change request totals, and derives a component amount when the user
        /// has not entered it.
        /// </summary>
        private readonly IPJDCRCalculator _pjdCRCalculator;

        private readonly IPJChangeRequestFullService _changeRequestFullService;

        private readonly IPJChangeRequestFullServiceValidator _changeRequestFullServiceValidator;

        /// <summary>
        /// Records the before and after state of a pricing line once a save or delete has changed
        /// it.
        /// </summary>
        private readonly IPJDCRTransactionHandlerService _pjdCRTransactionHandler;

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Resolves every collaborator once from the Unity container and keeps it for the service's
        /// lifetime; a null container throws ArgumentNullException before anything is resolved.
        /// </summary>
        public PJDCRGridLineService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            _pjKeyFactoryRepository = container.Resolve<IPJKeyFactoryRepository>();

            _pjChangeRequestRepository = container.Resolve<IPJChangeRequestRepository>();
            _pjChangeRequestDetailRepository = container.Resolve<IPJChangeRequestDetailRepository>();
            _pjChangeRequestTotalRepository = container.Resolve<IPJChangeRequestTotalRepository>();
            _pjCommitmentCoDetailRepository = container.Resolve<IPJCommitmentCoDetailRepository>();
            _jcCostControlSettingsRepository = container.Resolve<IJCCostControlSettingsRepository>();
            _jcStandardCategoryThinRepository = container.Resolve<IJCStandardCategoryThinRepository>();
            _jcmCostCodeForExistenceRepository = container.Resolve<IJCMCostCodeForExistenceCheckRepository>();

            _pjdcrGridLineServiceValidator = container.Resolve<IPJDCRGridLineServiceValidator>();

            _pjdAddOnRepository = container.Resolve<IPJDAddOnRepository>();

            _pervasiveTransactionFactory = container.Resolve<IPervasiveTransactionFactory>();

            _pjDocumentContactRepository = container.Resolve<IPJDocumentContactRepository>();

            _pjdCRCalculator = container.Resolve<IPJDCRCalculator>();

            _changeRequestFullService = container.Resolve<IPJChangeRequestFullService>();

            _changeRequestFullServiceValidator = container.Resolve<IPJChangeRequestFullServiceValidator>();

            _pjdCRTransactionHandler = container.Resolve<IPJDCRTransactionHandlerService>();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This method saves a pricing line to the database
        /// </summary>
        /// <param name="request">The DTO containing the needed information to save a pricing grid line</param>
        public void SavePricingGridLine(PJDCRPricingGridLineDTO request)
        {
            if (request == null)
            {
                // A null request is rejected as a ValidationException, the same kind the validator
                // raises, before any transaction is opened.
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "request"));
            }

            // Request-level checks run before any data is read, so a bad request costs no database
            // work.
            _pjdcrGridLineServiceValidator.ValidateSaveRequest(request);

            // Declared outside the try so the concurrency handler can name the change request; it
            // stays empty if the failure comes before the change request is loaded.
            string crNumber = "";

            try
            {
                // The reads and writes below share this transaction, and Commit is reached only
                // when no step throws.
                using (IPervasiveTransaction tx = _pervasiveTransactionFactory.CreateTransaction())
                {
                    PJChangeRequest changeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = request.Change_Request_Index });
                    crNumber = changeRequest.Number;
                    // Lines are ordered by detail index so that this list and its snapshot copy
                    // line up position by position when UpdateChanged compares them.
                    List<PJChangeRequestDetail> pjCRDetailList = _pjChangeRequestDetailRepository.GetByChangeRequestIndex(request.Change_Request_Index).OrderBy(d => d.Change_Request_Detail_Index).ToList();
                    // Ordering by Addon_Index gives the add-ons a fixed order, so the snapshot
                    // copies and the recalculated add-ons pair up by position in UpdateChanged.
                    IOrderedEnumerable<PJDAddOn> originalAddons = _pjdAddOnRepository.GetAddOnList(request.Change_Request_Index).OrderBy(a => a.Addon_Index);

                    PJChangeRequestTotal pjCRTotal = _pjChangeRequestTotalRepository.Get(new PJChangeRequestTotalKey { Change_Request_Index = request.Change_Request_Index });

                    // Existence, concurrency and pricing-method checks run on the freshly loaded
                    // rows before anything is changed; the current line count is passed in as
                    // well.
                    _pjdcrGridLineServiceValidator.ValidateExistenceConcurrencyPricingMethod(request, changeRequest, pjCRTotal, pjCRDetailList.Count);

                    // Set before the totals step, because CalculateTotalsOnLineItems hands the
                    // change request's Pricing_Method to the calculator.
                    changeRequest.Pricing_Method = request.Pricing_Method;

                    // Exactly one of these two stays null: originalDetail for a new line,
                    // newDetail for an update. AddToDatabase and the transaction handler read that
                    // null as the kind of save.
                    PJChangeRequestDetail originalDetail = null;
                    PJChangeRequestDetail newDetail = null;
                    // Snapshot of the add-ons before recalculation can alter them; the transaction
                    // handler receives it as the before state.
                    var originalAddOns = CopyEnumerable(originalAddons);
                    // Starts as the request's index and is replaced by the generated index when a
                    // new line is added.
                    double detailIndex = request.Change_Request_Detail_Index;
                    // Taken before mapping, so UpdateChanged can find which existing lines the
                    // mapping and recalculation changed. A new line is appended after this copy:
                    // with 3 lines saved and one added, the copy holds 3 and the list 4. Pairing
                    // then stops after 3, so the new line is inserted by AddToDatabase rather than
                    // updated.
                    var originalDetailList = CopyEnumerable(pjCRDetailList);

                    // A positive index names an existing line; zero, as NewPricingGridLine leaves
                    // it, means a new one.
                    if (request.Change_Request_Detail_Index > 0)
                    {
                        PJChangeRequestDetail detail = pjCRDetailList.FirstOrDefault(x => x.Change_Request_Detail_Index == request.Change_Request_Detail_Index);
                        if (detail != null)
                        {
                            // Copied before UpdatePricingLine changes the same object in place, so
                            // the transaction handler sees the old values.
                            originalDetail = CopyObject(detail);
                        }

                        UpdatePricingLine(request, pjCRDetailList, changeRequest);
                    }
                    else
                    {
                        // This is a new detail to be added.
                        newDetail = AddPricingLine(request, pjCRDetailList, changeRequest);
                        // The key factory assigned this index inside AddPricingLine; it is used
                        // below to find the saved line and its contacts.
                        detailIndex = newDetail.Change_Request_Detail_Index;
                    }


                    // The live add-ons are passed; CalculateTotalsAndSave makes its own add-on and
                    // totals snapshots, but the line snapshot has to come from here because
                    // mapping has already changed the lines.
                    CalculateTotalsAndSave(changeRequest, pjCRDetailList, originalDetailList, originalAddons, pjCRTotal);

                    // Inserts the new row after the totals are saved; for an update newDetail is
                    // null and nothing is added.
                    AddToDatabase(newDetail);

                    // Runs after the add so that the contacts point at a detail row that now
                    // exists. For a new line, the request carries the new line's index so its
                    // contacts are written.
                    request.Change_Request_Detail_Index = detailIndex;
                    UpdateDocumentContacts(pjCRDetailList, request);

                    // For a new line this finds newDetail, which AddPricingLine appended to the
                    // list.
                    PJChangeRequestDetail savedLine = pjCRDetailList.Where(x => x.Change_Request_Detail_Index == detailIndex).FirstOrDefault();
                    // The handler gets the line before and after the save (the before state is
                    // null for a new line) and the add-ons before and after recalculation.
                    _pjdCRTransactionHandler.CreatePricingLineChangeTransactions(changeRequest, changeRequest.Status, originalDetail, savedLine, originalAddOns, originalAddons);
                    // Written last, after SaveModifiedEntity has set the status price, Total_Price
                    // and Total_Estimate on this entity and the mapping step has set its pricing
                    // method.
                    _pjChangeRequestRepository.Update(changeRequest);

                    tx.Commit();
                }
            }
            catch (DataConflictWithObjectException dataConflictException)
            {
                // Rethrown as ConcurrencyException with the same message, so callers handle both
                // conflict kinds alike.
                throw new ConcurrencyException(dataConflictException.Message);
            }
            catch (TSMarshalDataException tsMarshalDataException)
            {
                // Only a changed-record error is translated; every other marshal error is rethrown
                // unchanged by the bare throw, which keeps its stack trace.
                if (tsMarshalDataException.GetErrorCode().Equals(tsErrorCodes.DATA_RECORD_CHANGED))
                {
                    // Names the change request by its number once it is loaded, else by its index
                    // formatted with the invariant culture; for example, index 1234 with no number
                    // yields "1234" in the message.
                    string originalErrMsg = string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRConcurrencyError,
                                                       string.IsNullOrEmpty(crNumber) ? request.Change_Request_Index.ToString(CultureInfo.InvariantCulture) : crNumber);
                    // The validator converts the raw message into the text shown to the user.
                    throw new ConcurrencyException(_pjdcrGridLineServiceValidator.UserFacingErrorMessage(originalErrMsg));
                }

                throw;
            }
        }

        /// <summary>
        /// This method deletes a pricing line from the database
        /// </summary>
        /// <param name="request">The DTO containing the needed information to delete the gridline.</param>
        public void DeletePricingGridLine(PJCRDeleteDetailDTO request)
        {
            // The request is checked before the transaction opens.
            _pjdcrGridLineServiceValidator.ValidateDeletePricingGridLineRequest(request);

            try
            {
                using (IPervasiveTransaction tx = _pervasiveTransactionFactory.CreateTransaction())
                {
                    // The line is loaded first because its Change_Request_Index keys the change
                    // request, totals, add-ons and sibling lines read next.
                    PJChangeRequestDetail gridLine = _pjChangeRequestDetailRepository.Get(new PJChangeRequestDetailKey { Change_Request_Detail_Index = request.ChangeRequestDetailIndex });
                    PJChangeRequest changeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = gridLine.Change_Request_Index });
                    PJChangeRequestTotal totals = _pjChangeRequestTotalRepository.Get(new PJChangeRequestTotalKey { Change_Request_Index = gridLine.Change_Request_Index });
                    var addons = _pjdAddOnRepository.GetAddOnList(gridLine.Change_Request_Index).OrderBy(a => a.Addon_Index);
                    // The remaining lines, in detail-index order, are the ones the totals are
                    // recalculated from; the deleted line is left out here rather than removed
                    // first.
                    var otherGLs = _pjChangeRequestDetailRepository.GetByChangeRequestIndex(gridLine.Change_Request_Index)
                                                                   .Where(crd => crd.Change_Request_Detail_Index != request.ChangeRequestDetailIndex)
                                                                   .OrderBy(d => d.Change_Request_Detail_Index);
                    // Add-on snapshot taken before recalculation, used by the transaction handler
                    // as the before state.
                    var origAddOns = CopyEnumerable(addons);
                    PerformUpdates(request, gridLine, changeRequest, totals, addons, otherGLs, origAddOns);

                    // Saves the prices that SaveModifiedEntity set on the change request inside
                    // PerformUpdates.
                    _pjChangeRequestRepository.Update(changeRequest);

                    tx.Commit();
                }
            }
            catch (DataConflictWithObjectException dataConflictException)
            {
                // Unlike the save path, marshal errors are not translated here and propagate as
                // thrown.
                throw new ConcurrencyException(dataConflictException.Message);
            }
        }

        /// <summary>
        /// Updates the vendor and miscellaneous contacts of the pricing line in the list.
        /// </summary>
        /// <param name="pjCRDetailList">The pricing lines of the change request</param>
        /// <param name="pricingLineDTO">The DTO holding the contacts of the pricing line</param>
        public void UpdateDocumentContacts(IList<PJChangeRequestDetail> pjCRDetailList, PJDCRPricingGridLineDTO pricingLineDTO)
        {
            // The line is matched by the DTO's detail index; if no line matches, nothing is
            // validated or changed.
            PJChangeRequestDetail crDetail = pjCRDetailList.Where(x => x.Change_Request_Detail_Index == pricingLineDTO.Change_Request_Detail_Index).FirstOrDefault();

            if (crDetail != null)
            {
                // Validation runs only once a matching line exists.
                _pjdcrGridLineServiceValidator.ValidateDocumentContactsForPricingLine(pricingLineDTO);

                // Each usage is handled on its own, so the vendor contact can change while the
                // miscellaneous one stays as it is.
                UpdateContact(crDetail, VendorContactUsage, pricingLineDTO.VendorContact);
                UpdateContact(crDetail, MiscellaneousContactUsage, pricingLineDTO.MiscellaneousContact);
            }
        }

        /// <summary>
        /// Recalculates the totals of the change request and saves the modified entities.
        /// </summary>
        public void CalculateTotalsAndSave(PJChangeRequest pjChangeRequestEntity, IEnumerable<PJChangeRequestDetail> pjCRDetailList,
                                           IEnumerable<PJChangeRequestDetail> originalDetailList, IEnumerable<PJDAddOn> pjCRAddOnList,
                                           PJChangeRequestTotal pjCRTotal)
        {
            // Snapshot taken before the calculator changes the totals, so SaveModifiedEntity
            // writes the totals row only if a value really changed.
            PJChangeRequestTotal totalsOriginal = CopyObject(pjCRTotal);
            // The add-ons get the same treatment: copies made here are compared with the
            // recalculated originals.
            IEnumerable<PJDAddOn> addonsOriginal = CopyEnumerable(pjCRAddOnList);

            // Totals must be computed before saving, because SaveModifiedEntity copies them onto
            // the change request and writes whichever rows differ from the snapshots.
            CalculateTotalsOnLineItems(pjChangeRequestEntity, pjCRDetailList, pjCRAddOnList, pjCRTotal);

            SaveModifiedEntity(pjChangeRequestEntity, pjCRDetailList, pjCRAddOnList, pjCRTotal, totalsOriginal, addonsOriginal, originalDetailList);
        }

        /// <summary>
        /// Creates a new pricing grid line for the given change request.
        /// </summary>
        /// <param name="changeRequestIndex">The index of the change request</param>
        public PJDCRPricingGridLineDTO NewPricingGridLine(double changeRequestIndex)
        {
            // Checks that the change request exists before its detail tab is read.
            _changeRequestFullServiceValidator.Exist(changeRequestIndex);

            // The detail tab supplies the job, contract, contract item and extra that the new line
            // defaults to.
            PJDCRDetailTabDTO detailTab = _changeRequestFullService.GetCRDetailTab(changeRequestIndex);

            // Nothing is saved here: the DTO keeps a zero Change_Request_Detail_Index, so passing
            // it to SavePricingGridLine takes the add path and generates a real index.
            return new PJDCRPricingGridLineDTO
            {
                Change_Request_Index = changeRequestIndex,
                Pj_Job = detailTab.Job_Index,
                Contract = detailTab.Contract,
                Contract_Item = detailTab.Contract_Item,
                Extra = detailTab.Extra,
                Type = (short)JCCoDetailType.Amount,
                Type_Description = "Amount",
                Est_Last_Sent_Status = (short)JCLastSentStatus.FullSet,
                SOV_Last_Sent_Status = (short)JCLastSentStatus.FullSet
            };
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Steps run in a fixed order: release any commitment change-order link, clear the line's
        /// contacts, recalculate and save totals from the remaining lines, remove the row, then
        /// record the deletion.
        /// </summary>
        private void PerformUpdates(PJCRDeleteDetailDTO request, PJChangeRequestDetail gridLine, PJChangeRequest changeRequest,
                                   PJChangeRequestTotal totals, IOrderedEnumerable<PJDAddOn> addons,
                                   IOrderedEnumerable<PJChangeRequestDetail> otherGridLines, IEnumerable<PJDAddOn> origAddons)
        {
            //If this grid line was committed with a CO, mark the CO as uncommitted.
            if (gridLine.Commitment_CO_Detail_Index != default(double))
            {
                // The link is followed only when the line carries a non-zero commitment
                // change-order detail index, and it is skipped if no such detail is found.
                PJCommitmentCoDetail originalCODetail = _pjCommitmentCoDetailRepository.Get(gridLine.Commitment_CO_Detail_Index);

                if (originalCODetail != null)
                {
                    //We are going to update the CO Detail First.
                    //We are logically deleting this change order from the commitment so we mark it as uncommitted
                    originalCODetail.ChangeRequestIndex = 0.0;
                    // Both the change request index and the detail index are cleared, so the
                    // change-order detail no longer points at this request or at the deleted line.
                    originalCODetail.ChangeRequestDetlIndex = 0.0;

                    _pjCommitmentCoDetailRepository.Update(originalCODetail);
                }
            }


            // The DTO carries only the line's index, so both contact IDs are null. UpdateContact
            // then removes any stored vendor or miscellaneous contact and adds none, since a null
            // ID is never added.
            UpdateDocumentContacts(EnumOf(gridLine).ToList(),
                new PJDCRPricingGridLineDTO()
                {
                    Change_Request_Detail_Index = gridLine.Change_Request_Detail_Index
                });

            // Totals are recalculated from the remaining lines before the row is removed. A
            // snapshot of the lines is passed as the original lines.
            CalculateTotalsAndSave(changeRequest, otherGridLines, CopyEnumerable(otherGridLines), addons, totals);
            // Removed by key only after totals are saved from the other lines, so the totals never
            // include the deleted line.
            _pjChangeRequestDetailRepository.Remove(new PJChangeRequestDetailKey { Change_Request_Detail_Index = request.ChangeRequestDetailIndex });

            // A null after state marks the line as deleted; the add-ons go in both before and
            // after recalculation.
            _pjdCRTransactionHandler.CreatePricingLineChangeTransactions(changeRequest, changeRequest.Status, gridLine, null, origAddons, addons);
        }

        /// <summary>
        /// A null detail means the save was an update, so no insert happens.
        /// </summary>
        private void AddToDatabase(PJChangeRequestDetail newDetail)
        {
            if (newDetail != null)
            {
                // Values are checked before the insert; the update path checks them in
                // UpdatePricingLine.
                _pjdcrGridLineServiceValidator.ValidatePricingGridLineValues(newDetail);

                _pjChangeRequestDetailRepository.Add(newDetail);
            }
        }

        /// <summary>
        /// Updates a document contact.
        /// </summary>
        /// <param name="crDetail">The original entity</param>
        /// <param name="contactUsage">The contact usage targetted</param>
        /// <param name="newContactID">The new ID of the dangling contact.</param>
        private void UpdateContact(PJChangeRequestDetail crDetail, short contactUsage, string newContactID)
        {
            // Only the contact at display sequence 1 of the given usage is read or replaced; it is
            // keyed to the line by its detail index.
            PJDocumentContactKey toFind = new PJDocumentContactKey { Document_Index = crDetail.Change_Request_Detail_Index, Contact_Usage = contactUsage, Display_Sequence = 1 };
            PJDocumentContact fromDB = _pjDocumentContactRepository.Get(toFind);

            // fromDB.Contact_ID.ToUpper(CultureInfo.InvariantCulture) != newContactID
            // - is the condition indicating any change (including being null, empty etc)
            if (fromDB == null
                ||
                (fromDB.Contact_ID.ToUpper(CultureInfo.InvariantCulture) != newContactID))
            {
                //unregister the contact document id
                if (fromDB != null)
                {
                    // The stored row is removed before a new one is added, since the new row uses
                    // the same index, usage and display sequence.
                    _pjDocumentContactRepository.Remove(toFind);
                }

                // A null or empty new ID clears the contact: the old row is removed and none is
                // added. Otherwise the stored ID is upper-cased for the comparison while the
                // incoming one is not, so "abc" against a stored "ABC" still counts as a change
                // and is re-saved as "ABC".
                if (!string.IsNullOrEmpty(newContactID))
                {
                    PJDocumentContact newEntity = new PJDocumentContact
                        {
                            Document_Index = crDetail.Change_Request_Detail_Index,
                            Contact_Usage = contactUsage,
                            Display_Sequence = 1,
                            Contact_ID = newContactID.ToUpper(CultureInfo.InvariantCulture), //Always set it to upper case. we found out, the migration data has 'misc' in lower case
                            Job_Index = crDetail.Job_Index,
                            Document_Type = (short)PJDocumentType.ChangeOrder,
                            Change_Request_Index = crDetail.Change_Request_Index,
                            Change_Request_Detail_Index = crDetail.Change_Request_Detail_Index
                        };

                    // The new row is keyed to this line and change request and typed as a
                    // change-order document.
                    _pjDocumentContactRepository.Add(newEntity);
                }
            }
        }

        /// <summary>
        /// Walks both sequences in step and writes an entity only when it differs from the entity
        /// at the same position in the original. Pairing stops at the shorter sequence: 4 changed
        /// against 3 originals compares 3 and never writes the fourth, so both sequences must be in
        /// the same order.
        /// </summary>
        private void UpdateChanged<T,K>(IEnumerable<T> changed, IEnumerable<T> original, IRepository<T,K> repo)
            where T : EntityBase<K>
        {
            using (IEnumerator<T> changedEntities = changed.GetEnumerator())
            using (IEnumerator<T> originalEntities = original.GetEnumerator())
            {
                while(changedEntities.MoveNext() && originalEntities.MoveNext())
                {
                    // Equality is decided by GridLineHelper for the entity and key types given.
                    if (!GridLineHelper.EntitiesEqual<T, K>(changedEntities.Current, originalEntities.Current))
                    {
                        repo.Update(changedEntities.Current);
                    }
                }
            }
        }

        /// <summary>
        /// Returns an array of per-item copies, so the snapshot no longer tracks changes made to
        /// the source objects later. The source is counted and then indexed item by item.
        /// </summary>
        private IEnumerable<T> CopyEnumerable<T>(IEnumerable<T> original)
        {
            T[] items = new T[original.Count()];
            for(int i = 0; i < items.Length; i++){
                items[i] = CopyObject(original.ElementAt(i));
            }
            return items;
        }

        /// <summary>
        /// Makes a new instance through the parameterless constructor and copies every public
        /// property across by reflection. The copy is shallow: reference-typed property values are
        /// shared with the original.
        /// </summary>
        private static T CopyObject<T>(T original)
        {
            T newObject = Activator.CreateInstance<T>();
            typeof(T).GetProperties().ForEach(prop => prop.SetValue(newObject, prop.GetValue(original)));
            return newObject;
        }

        /// <summary>
        /// Wraps one object in a one-element array, so single entities can go through UpdateChanged
        /// and UpdateDocumentContacts.
        /// </summary>
        private IEnumerable<T> EnumOf<T>(T obj)
        {
            return new T[] { obj };
        }

        /// <summary>
        /// The change request's prices are set in memory first; the totals row, add-ons and lines
        /// are then each written only where they differ from their snapshots. The change request
        /// itself is written by the callers.
        /// </summary>
        private void SaveModifiedEntity(PJChangeRequest pjChangeRequestEntity, IEnumerable<PJChangeRequestDetail> pricingItemList,
                                       IEnumerable<PJDAddOn> pjCRAddOnList, PJChangeRequestTotal pjCRTotal,
                                       PJChangeRequestTotal totalsOriginal, IEnumerable<PJDAddOn> addonsOriginal,
                                       IEnumerable<PJChangeRequestDetail> pricingItemListOriginal)
        {
            // Runs before the comparisons, and changes only the change request, not the totals.
            UpdateChangeRequestPriceAndCost(pjChangeRequestEntity, pjCRTotal);

            // The totals row is wrapped as one-element sequences so it is compared and written
            // like the lists.
            UpdateChanged<PJChangeRequestTotal, PJChangeRequestTotalKey>(EnumOf(pjCRTotal), EnumOf(totalsOriginal), _pjChangeRequestTotalRepository);

            UpdateChanged<PJDAddOn, PJDAddOnKey>(pjCRAddOnList, addonsOriginal, _pjdAddOnRepository);

            UpdateChanged<PJChangeRequestDetail, PJChangeRequestDetailKey>(pricingItemList, pricingItemListOriginal, _pjChangeRequestDetailRepository);
        }

        private void UpdateChangeRequestPriceAndCost(PJChangeRequest changeRequest, PJChangeRequestTotal totals)
        {
            // The status selects which price field receives Total_Price: for example, PotentialCO
            // with a total price of 500 sets Potential_CO_Price to 500. Approved, Committed and
            // Billed share Approved_Price, and any other status sets no status price.
            switch (changeRequest.Status)
            {
                case (short)PJChangeRequestStatusEnumType.NotIssued:
                    changeRequest.Not_Issued_Price = totals.Total_Price;
                    break;

                case (short)PJChangeRequestStatusEnumType.PotentialCO:
                    changeRequest.Potential_CO_Price = totals.Total_Price;
                    break;

                case (short)PJChangeRequestStatusEnumType.COrequest:
                    changeRequest.CO_Request_Price = totals.Total_Price;
                    break;

                case (short)PJChangeRequestStatusEnumType.VerbalOkay:
                    changeRequest.Verbal_Okay_Price = totals.Total_Price;
                    break;

                case (short)PJChangeRequestStatusEnumType.Approved:
                case (short)PJChangeRequestStatusEnumType.Committed:
                case (short)PJChangeRequestStatusEnumType.Billed:
                    changeRequest.Approved_Price = totals.Total_Price;
                    break;
            }

            // Set for every status: the estimate takes the total cost and Total_Price the total
            // price.
            changeRequest.Total_Estimate = totals.Total_Cost;
            changeRequest.Total_Price = totals.Total_Price;
        }

        private void CalculateTotalsOnLineItems(PJChangeRequest pjChangeRequestEntity, IEnumerable<PJChangeRequestDetail> pjCRDetailList,
                                                IEnumerable<PJDAddOn> pjCRAddOnList, PJChangeRequestTotal pjCRTotal)
        {
            IEnumerable<JCStandardCategoryThin> jcStandardCategory = null;
            IEnumerable<JCMCostCodeForExistenceCheck> jcmCostCode = null;

            //checking the cost control settings if standard categories or Cost Codes should be displayed for the new existing ones
            bool useStandardCategory = _jcCostControlSettingsRepository.Get((short)0).Category_Usage == (short)JCCategoryUsageParameter.Standard;

            // Only one lookup list is loaded; the other stays null when passed to the calculator.
            if (useStandardCategory)
            {
                jcStandardCategory = _jcStandardCategoryThinRepository.GetAllStandardCategories();
            }
            else
            {
                jcmCostCode = _jcmCostCodeForExistenceRepository.GetListByJob(pjChangeRequestEntity.Job);
            }

            // The calculator changes the lines, add-ons and totals in place; that is why callers
            // take snapshots before this runs.
            _pjdCRCalculator.CalculateTotalsOnLineItems(pjCRDetailList, pjCRAddOnList, pjChangeRequestEntity.Pricing_Method, useStandardCategory, jcStandardCategory, jcmCostCode, pjCRTotal);
        }

        private double GenerateCRDetailIndex()
        {
            // Each call moves the counter with this name forward and returns its new last index as
            // the line's index.
            PJKeyFactoryKey key = new PJKeyFactoryKey
                                    {
                                        Name = "PJ Document"
                                    };

            return _pjKeyFactoryRepository.IncrementIndex(key).LastIndex;
        }

        private double GenerateCRDetailSequence(IEnumerable<PJChangeRequestDetail> pjCRDetailList)
        {
            // An empty list starts the numbering at 1.
            if (!pjCRDetailList.Any())
            {
                return 1;
            }

            // Uses one more than the highest sequence, so gaps are not reused: sequences 1, 2 and
            // 5 give 6.
            return pjCRDetailList.Max(detail => detail.Sequence) + 1;
        }

        private void MapPricingGridLineDTO(PJDCRPricingGridLineDTO src, PJChangeRequestDetail dest)
        {
            // Quantity pricing on a contract item maps only the identity fields, description,
            // type, price and cost. The unit prices and User_Amt flags are not copied onto the
            // line in this branch.
            if (src.Pricing_Method == (short)JCPricingMethodCode.Quantity && src.Type == (short)JCCoDetailType.ContractItem)
            {
                dest.Change_Request_Index = src.Change_Request_Index;
                dest.Contract = src.Contract;
                dest.Contract_Item = src.Contract_Item;
                dest.Extra = src.Extra;
                dest.Description = src.Description;
                dest.Type = src.Type;
                // A user-entered amount is kept; otherwise the calculator derives it from the unit
                // amount and quantity.
                dest.Price = src.User_Amt ? src.Price : _pjdCRCalculator.CalculatePriceOrCost(src.Unit_Price, src.Quantity, src.Quantity);
                dest.Cost = src.User_Cost_Amt ? src.Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Unit_Cost, src.Quantity, src.Quantity);
            }
            else
            {
                // Every other combination copies the shared fields; the pricing-method blocks
                // below add the amount fields.
                dest.Change_Request_Index = src.Change_Request_Index;
                dest.Type = src.Type;
                dest.Commitment = src.Commitment;
                dest.Commitment_CO_Detail_Index = src.Commitment_CO_Detail_Index;
                dest.Commitment_CO_Index = src.Commitment_CO_Index;
                dest.Contract = src.Contract;
                dest.Contract_Item = src.Contract_Item;
                dest.Cost_Code = src.Cost_Code;
                dest.Vendor = src.Vendor;
                dest.Cd_Misc = src.Cd_Misc;
                dest.Cd_Misc_Amount = src.Cd_Misc_Amount;
                dest.Cd_Misc_Date = src.Cd_Misc_Date;
                dest.Cd_Misc_List = src.Cd_Misc_List;
                dest.Cd_Misc_Text = src.Cd_Misc_Text;
                dest.Comments = src.Comments;
                dest.Date = src.Date;
                dest.Description = src.Description;
                dest.Extra = src.Extra;
                dest.Item_Number = src.Item_Number;
                dest.No_Impact = src.No_Impact;
                dest.Phase_Code__Item = src.Phase_Code__Item;
                dest.Price_Date = src.Price_Date;
                dest.Production_Units = src.Production_Units;
                dest.Production_Unit_Descript = src.Production_Unit_Descript;
                dest.Quantity = src.Quantity;
                dest.Received_From_Vendor_On = src.Received_From_Vendor_On;
                dest.Reference_Number = src.Reference_Number;
                dest.Requested_Date = src.Requested_Date;
                dest.Response_Due_Date = src.Response_Due_Date;
                dest.Schedule_Impact = src.Schedule_Impact;
                dest.Spec_Section = src.Spec_Section;
                dest.Unit_Of_Measure = src.Unit_Of_Measure;
                dest.Vendor_Price = src.Vendor_Price;

                // Any method other than Quantity gets the six component amounts, labor through
                // overhead. Each amount is taken as entered when its User_ flag is set, and
                // otherwise derived from its per-unit value, its own quantity and the line
                // quantity.
                if (src.Pricing_Method != (short)JCPricingMethodCode.Quantity)
                {
                    dest.Labor_Category = src.Labor_Category;
                    dest.Labor_Cost = src.User_La_Cost_Amt ? src.Labor_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Labor_Cost_Per_Unit, src.Labor_Quantity, src.Quantity);
                    dest.Labor_Cost_Per_Unit = src.Labor_Cost_Per_Unit;
                    dest.Labor_Price = src.User_La_Amt ? src.Labor_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Labor_Price_Per_Unit, src.Labor_Quantity, src.Quantity);
                    dest.Labor_Price_Per_Unit = src.Labor_Price_Per_Unit;
                    dest.Labor_Quantity = src.Labor_Quantity;
                    dest.Labor_Unit_Of_Measure = src.Labor_Unit_Of_Measure;
                    dest.Material_Category = src.Material_Category;
                    dest.Material_Cost = src.User_Ma_Cost_Amt ? src.Material_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Material_Cost_Per_Unit, src.Material_Quantity, src.Quantity);
                    dest.Material_Cost_Per_Unit = src.Material_Cost_Per_Unit;
                    dest.Material_Price = src.User_Ma_Amt ? src.Material_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Material_Price_Per_Unit, src.Material_Quantity, src.Quantity);
                    dest.Material_Price_Per_Unit = src.Material_Price_Per_Unit;
                    dest.Material_Quantity = src.Material_Quantity;
                    dest.Material_Unit_Of_Measure = src.Material_Unit_Of_Measure;
                    dest.Equipment_Category = src.Equipment_Category;
                    dest.Equipment_Cost = src.User_Eq_Cost_Amt ? src.Equipment_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Equipment_Cost_Per_Unit, src.Equipment_Quantity, src.Quantity);
                    dest.Equipment_Cost_Per_Unit = src.Equipment_Cost_Per_Unit;
                    dest.Equipment_Price = src.User_Eq_Amt ? src.Equipment_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Equipment_Price_Per_Unit, src.Equipment_Quantity, src.Quantity);
                    dest.Equipment_Price_Per_Unit = src.Equipment_Price_Per_Unit;
                    dest.Equipment_Quantity = src.Equipment_Quantity;
                    dest.Equipment_Unit_Of_Measure = src.Equipment_Unit_Of_Measure;
                    dest.Subcontract_Category = src.Subcontract_Category;
                    dest.Subcontract_Cost = src.User_Su_Cost_Amt ? src.Subcontract_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Subcontract_Cost_Per_Unit, src.Subcontract_Quantity, src.Quantity);
                    dest.Subcontract_Cost_Per_Unit = src.Subcontract_Cost_Per_Unit;
                    dest.Subcontract_Price = src.User_Su_Amt ? src.Subcontract_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Subcontract_PriceUnit, src.Subcontract_Quantity, src.Quantity);
                    dest.Subcontract_PriceUnit = src.Subcontract_PriceUnit;
                    dest.Subcontract_Quantity = src.Subcontract_Quantity;
                    dest.Subcontract_Unit_Of_Measure = src.Subcontract_Unit_Of_Measure;
                    dest.Other_Category = src.Other_Category;
                    dest.Other_Cost = src.User_Cost_Ot_Amt ? src.Other_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Other_Cost_Per_Unit, src.Other_Quantity, src.Quantity);
                    dest.Other_Cost_Per_Unit = src.Other_Cost_Per_Unit;
                    dest.Other_Price = src.User_Ot_Amt ? src.Other_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Other_Price_Per_Unit, src.Other_Quantity, src.Quantity);
                    dest.Other_Price_Per_Unit = src.Other_Price_Per_Unit;
                    dest.Other_Quantity = src.Other_Quantity;
                    dest.Other_Unit_Of_Measure = src.Other_Unit_Of_Measure;
                    dest.Overhead_Category = src.Overhead_Category;
                    dest.Overhead_Cost = src.User_Cost_Ov_Amt ? src.Overhead_Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Overhead_Cost_Per_Unit, src.Overhead_Quantity, src.Quantity);
                    dest.Overhead_Cost_Per_Unit = src.Overhead_Cost_Per_Unit;
                    dest.Overhead_Price = src.User_Ov_Amt ? src.Overhead_Price : _pjdCRCalculator.CalculatePriceOrCost(src.Overhead_Price_Per_Unit, src.Overhead_Quantity, src.Quantity);
                    dest.Overhead_Price_Per_Unit = src.Overhead_Price_Per_Unit;
                    dest.Overhead_Quantity = src.Overhead_Quantity;
                    dest.Overhead_Unit_Of_Measure = src.Overhead_Unit_Of_Measure;
                    // Copied from the DTO here, but recomputed below for the Unit method.
                    dest.Total_Cost = src.Total_Cost;
                    dest.Total_Price = src.Total_Price;
                    dest.User_Cost_Ot_Amt = src.User_Cost_Ot_Amt;
                    dest.User_Cost_Ov_Amt = src.User_Cost_Ov_Amt;
                    dest.User_Eq_Amt = src.User_Eq_Amt;
                    dest.User_Eq_Cost_Amt = src.User_Eq_Cost_Amt;
                    dest.User_La_Amt = src.User_La_Amt;
                    dest.User_La_Cost_Amt = src.User_La_Cost_Amt;
                    dest.User_Ma_Amt = src.User_Ma_Amt;
                    dest.User_Ma_Cost_Amt = src.User_Ma_Cost_Amt;
                    dest.User_Ot_Amt = src.User_Ot_Amt;
                    dest.User_Ov_Amt = src.User_Ov_Amt;
                    dest.User_Su_Amt = src.User_Su_Amt;
                    dest.User_Su_Cost_Amt = src.User_Su_Cost_Amt;
                }

                // Methods other than Unit take the unit price, unit cost and category fields. A
                // method that is neither Quantity nor Unit gets both this block and the component
                // block.
                if (src.Pricing_Method != (short)JCPricingMethodCode.Unit)
                {
                    dest.Unit_Price = src.Unit_Price;
                    dest.Price = src.User_Amt ? src.Price : _pjdCRCalculator.CalculatePriceOrCost(src.Unit_Price, src.Quantity, src.Quantity);
                    dest.Unit_Cost = src.Unit_Cost;
                    dest.Cost = src.User_Cost_Amt ? src.Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Unit_Cost, src.Quantity, src.Quantity);
                    dest.Unit_Price_CI = src.Unit_Price_CI;

                    dest.Category = src.Category;
                    dest.User_Amt = src.User_Amt;
                    dest.User_Cost_Amt = src.User_Cost_Amt;
                }
                else
                {
                    // For Unit pricing the totals are the sum of the six components, overriding
                    // the DTO's totals: labor 100 plus material 50 with the rest zero gives
                    // Total_Price 150.
                    dest.Total_Price = dest.Labor_Price + dest.Material_Price + dest.Equipment_Price + dest.Subcontract_Price + dest.Other_Price + dest.Overhead_Price;
                    dest.Total_Cost = dest.Labor_Cost + dest.Material_Cost + dest.Equipment_Cost + dest.Subcontract_Cost + dest.Other_Cost + dest.Overhead_Cost;
                }
            }
        }

        /// <summary>
        /// The index and sequence are generated before mapping; the mapping never sets them, so
        /// they stay as generated.
        /// </summary>
        private PJChangeRequestDetail AddPricingLine(PJDCRPricingGridLineDTO request, IList<PJChangeRequestDetail> pjCRDetailList, PJChangeRequest changeRequest)
        {
            //Not finding a grid line means that this is a new grid line and should be added to the collection of grid lines
            PJChangeRequestDetail newDetail = new PJChangeRequestDetail
            {
                Change_Request_Detail_Index = GenerateCRDetailIndex(),
                Sequence = GenerateCRDetailSequence(pjCRDetailList),
                Job = changeRequest.Job,
                Job_Index = changeRequest.Job_Index,
                Est_Last_Sent_Status = (short)JCLastSentStatus.FullSet,
                SOV_Last_Sent_Status = (short)JCLastSentStatus.FullSet,
            };

            // The job, job index and sent statuses set in the initializer also remain, because the
            // mapping does not write them.
            MapPricingGridLineDTO(request, newDetail);
            // Appended to the shared list so the totals step counts it and the contact and
            // transaction steps can find it by index.
            pjCRDetailList.Add(newDetail);
            return newDetail;
        }

        private void UpdatePricingLine(PJDCRPricingGridLineDTO request, IList<PJChangeRequestDetail> pjCRDetailList, PJChangeRequest changeRequest)
        {
            //Finding an grid line means that it already exists in the db and shoud be updated based off of new values
            PJChangeRequestDetail pricingItem = pjCRDetailList.Where(x => x.Change_Request_Detail_Index == request.Change_Request_Detail_Index).FirstOrDefault();

            _pjdcrGridLineServiceValidator.ValidateExistingPricingLine(request, pricingItem);

            // Mapped in place, changing the same object that the list and the totals step hold.
            MapPricingGridLineDTO(request, pricingItem);

            // This branch of the mapping copies only a few fields, so the index, sequence, job and
            // sent statuses are set here from the request and the change request.
            if (request.Pricing_Method == (short)JCPricingMethodCode.Quantity && request.Type == (short)JCCoDetailType.ContractItem)
            {
                //We ignore the category for Quantity w/ CIs
                pricingItem.Change_Request_Detail_Index = request.Change_Request_Detail_Index;
                pricingItem.Sequence = request.Sequence;
                pricingItem.Job = changeRequest.Job;
                pricingItem.Job_Index = changeRequest.Job_Index;
                pricingItem.Est_Last_Sent_Status = request.Est_Last_Sent_Status;
                pricingItem.SOV_Last_Sent_Status = request.SOV_Last_Sent_Status;
            }

            // Values are validated after mapping and, for Quantity with contract items, after the
            // identity fields are filled.
            _pjdcrGridLineServiceValidator.ValidatePricingGridLineValues(pricingItem);
        }
        #endregion
    }
}
