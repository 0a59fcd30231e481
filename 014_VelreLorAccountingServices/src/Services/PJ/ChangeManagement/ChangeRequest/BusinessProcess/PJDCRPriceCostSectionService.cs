/*
 * Saves the price and cost section of a change request. The validator first loads the change
 * request, its total, its detail lines and its add-ons, and any validation error is returned with
 * nothing saved. The loaded rows are held in EntityList holders: the request's edits and new lines
 * are merged into each holder's Current list, and a cloned Original snapshot lets added and
 * changed rows be found by position. Totals are then recalculated from the merged lines and copied
 * onto the change request. Add-ons, details, totals, the change request, contacts, commitment
 * change order links and pricing-line change transactions are then all written inside one
 * transaction. The instance fields carry state from step to step, so the steps must run in the
 * order SavePriceCostSection calls them.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using VelreLor.AccountingCore.Enums.CommitmentCO;
using VelreLor.AccountingCore.Enums.ListControl;
using VelreLor.AccountingCore.Enums.TextList;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Properties;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using System.Globalization;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Handles one change request per SavePriceCostSection call and keeps it and its lines in
    /// fields between the load, merge, calculate and save steps.
    /// </summary>
    public class PJDCRPriceCostSectionService : PJDCRChangeRequestServiceBase, IPJDCRPriceCostSectionService
    {
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;
        private readonly IPJDAddOnRepository _pjdAddOnRepository;
        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly IPJDCRCalculator _pjdCRCalculator;
        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
        private readonly IJCStandardCategoryThinRepository _jcStandardCategoryThinRepository;
        private readonly IJCMCostCodeForExistenceCheckRepository _jcmCostCodeForExistenceRepository;
        private readonly IPJDCRTransactionHandlerService _pjdCRTransactionHandler;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJDCRPriceCostSectionServiceValidator _pjcrPriceCostSectionServiceValidator;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IPJCommitmentCoDetailRepository _pjCommitmentCoDetailRepository;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;

        /// <summary>
        /// Set by the validator through an out parameter. MergeChangeRequest, UpdatePriceAndCost,
        /// the status update and SaveChangeRequest all read and change this same instance.
        /// </summary>
        private PJChangeRequest _changeRequest = null;
        /// <summary>
        /// Running total passed to the calculator; UpdatePriceAndCost copies its Total_Cost and
        /// Total_Price onto the change request once the calculation is done.
        /// </summary>
        private PJChangeRequestTotal _total = null;
        /// <summary>
        /// Property copy of _total taken in LoadEntity before any merge, so SaveTotals writes the
        /// total only if something changed it.
        /// </summary>
        private PJChangeRequestTotal _origTotal = null;

        /// <summary>
        /// Loaded add-ons split into the rows being edited, the deleted rows and a snapshot; see
        /// EntityList.
        /// </summary>
        private EntityList<PJDAddOn, PJDAddOnKey> _addOns;
        /// <summary>
        /// Detail lines held the same way; unlike add-ons, loaded details the request does not
        /// mention stay out of Current.
        /// </summary>
        private EntityList<PJChangeRequestDetail, PJChangeRequestDetailKey> _details;

        /// <summary>
        /// Vendor and misc contact IDs from the request, keyed by detail index. MergeDetails fills
        /// it and SaveContacts reads it; entries are added or overwritten but never removed here.
        /// </summary>
        private Dictionary<double, DetailContact> _detailContactList = new Dictionary<double, DetailContact>();
        public PJDCRPriceCostSectionService(
            IPJChangeRequestRepository pjChangeRequestRepository,
            IPJChangeRequestTotalRepository pjChangeRequestTotalRepository,
            IPJDAddOnRepository pjdAddOnRepository,
            IPJChangeRequestDetailRepository pjChangeRequestDetailRepository,
            IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJDCRCalculator pjdCrCalculator,
            IJCCostControlSettingsRepository jcCostControlSettingsRepository,
            IJCStandardCategoryThinRepository jcStandardCategoryThinRepository,
            IJCMCostCodeForExistenceCheckRepository jcmCostCodeForExistenceRepository,
            IPJDCRTransactionHandlerService pjdCRTransactionHandler,
            IPJDocumentContactRepository pjDocumentContactRepository,
            IPJDCRPriceCostSectionServiceValidator pjcrPriceCostSectionServiceValidator,
            IPJCommitmentCoDetailRepository pjCommitmentCoDetailRepository,
            ICustomDescriptionService customDescriptionService,
        IPervasiveTransactionFactory pervasiveTransactionFactory)
        {
            _pjChangeRequestRepository = pjChangeRequestRepository;
            _pjChangeRequestTotalRepository = pjChangeRequestTotalRepository;
            _pjdAddOnRepository = pjdAddOnRepository;
            _pjChangeRequestDetailRepository = pjChangeRequestDetailRepository;
            _pjKeyFactoryRepository = pjKeyFactoryRepository;
            _pjdCRCalculator = pjdCrCalculator;
            _jcCostControlSettingsRepository = jcCostControlSettingsRepository;
            _jcStandardCategoryThinRepository = jcStandardCategoryThinRepository;
            _jcmCostCodeForExistenceRepository = jcmCostCodeForExistenceRepository;
            _pjdCRTransactionHandler = pjdCRTransactionHandler;
            _pjDocumentContactRepository = pjDocumentContactRepository;
            _pjcrPriceCostSectionServiceValidator = pjcrPriceCostSectionServiceValidator;
            _pjCommitmentCoDetailRepository = pjCommitmentCoDetailRepository;
            _customDescriptionService = customDescriptionService;
            _pervasiveTransactionFactory = pervasiveTransactionFactory;
        }


        /// <summary>
        /// Validates, loads, merges, recalculates and saves in a fixed order. It returns the
        /// validator's error list, which is empty on success unless a conflict was reported into
        /// it.
        /// </summary>
        public IEnumerable<PJCRSavePriceCostSectionErrorDTO> SavePriceCostSection(PJCRSavePriceCostSectionDTO request)
        {
            IList<PJCRSavePriceCostSectionErrorDTO> errors = null;
            try
            {
                IEnumerable<PJChangeRequestDetail> details;
                IEnumerable<PJDAddOn> addOns;
                // The validator both checks the request and loads the entities; the later steps
                // use the change request and total it sets here.
                errors = _pjcrPriceCostSectionServiceValidator.ValidateSavePriceCostSection(request, out _changeRequest,
                    out _total, out details, out addOns);
                // On validation errors the entity lists are not built and nothing is written.
                if (errors.Any())
                {
                    return errors;
                }

                // The lists and snapshots must be built before merging, so that the snapshots hold
                // the values as loaded.
                LoadEntity(request, details, addOns);
                MergeEntity(request);
                // Totals come from the merged lines, so this must follow MergeEntity and precede
                // UpdatePriceAndCost.
                CalculateTotalsOnLineItems();
                UpdatePriceAndCost();
                UpdateChangeRequestStatus(_changeRequest, request.CR_Status);

                // All writes share one transaction, and Commit is reached only if every save step
                // completes without throwing.
                using (IPervasiveTransaction transaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    SaveEntity(request);
                    // Runs inside the same transaction, so the change transactions are committed
                    // together with the rows they describe.
                    CreatePricingLineChangeTransactions(request);
                    transaction.Commit();
                }
            }
            catch (DataConflictWithObjectException e)
            {
                // Object-level data conflicts are rethrown as ConcurrencyException, with the
                // original kept as the inner exception.
                throw new ConcurrencyException(e.Message, e);
            }
            catch (TSMarshalDataException e)
            {
                // Only the conflict error code becomes a reported error; any other marshal error
                // is rethrown unchanged.
                if (e.GetErrorCode().Equals(tsErrorCodes.Conflict))
                {
                    // errors is still null when the validator itself threw.
                    if (errors == null)
                    {
                        errors = new List<PJCRSavePriceCostSectionErrorDTO>();
                    }
                    // The change request is named by its Number. If the Number is empty, or the
                    // change request was never loaded, the request's index is used instead,
                    // formatted with invariant culture.
                    ReportConcurrencyError(errors, ValidationMessages.CRConcurrencyError,
                        string.IsNullOrEmpty(_changeRequest?.Number) ? request.Change_Request_Index.ToString(System.Globalization.CultureInfo.InvariantCulture) : _changeRequest.Number);
                }
                else
                {
                    throw;
                }
            }

            return errors;
        }

        /// <summary>
        /// Passes the before and after sides of the detail and add-on rows to the transaction
        /// handler. Unlike details, no separate list of deleted add-ons is passed.
        /// </summary>
        private void CreatePricingLineChangeTransactions(PJCRSavePriceCostSectionDTO request)
        {
            // The deleted rows and the pre-merge snapshot of tracked rows both go out as the old
            // side. Every current row (tracked and added) goes out as the new side, so a tracked
            // row that did not change pairs with its snapshot and is not taken as deleted.
            IEnumerable<PJChangeRequestDetail> deleted = _details.Deleted.Concat(_details.Original);
            IEnumerable<PJChangeRequestDetail> updated = _details.Current;

            _pjdCRTransactionHandler.CreatePricingLineChangeTransactions(_changeRequest, request.CR_Status, deleted, updated, _addOns.Original, _addOns.Current);
        }

        private void SaveChangeRequest()
        {
            // Writes the merged pricing method, the status and the totals copied by
            // UpdatePriceAndCost.
            _pjChangeRequestRepository.Update(_changeRequest);
        }

        private void MergeChangeRequest(PJCRSavePriceCostSectionDTO request)
        {
            _changeRequest.Pricing_Method = request.Pricing_Method;
        }

        private void UpdatePriceAndCost()
        {
            // Total_Estimate takes the cost side of the total.
            _changeRequest.Total_Estimate = _total.Total_Cost;
            _changeRequest.Total_Price = _total.Total_Price;
        }
        
        private void SaveTotals()
        {
            // The total is wrapped as a one-item sequence so the generic compare-and-update path
            // can be reused.
            UpdateChanged(EnumOf(_total), EnumOf(_origTotal), _pjChangeRequestTotalRepository);
        }

        private void BuildAddOnEntityList(PJCRSavePriceCostSectionDTO request, IEnumerable<PJDAddOn> addOns)
        {
            // Loaded add-ons that the request lists for deletion. When AddOnsDeleted is null, the
            // ?. yields null for every row, so nothing counts as deleted.
            var deleted = addOns.Where(a => request.AddOnsDeleted?.FirstOrDefault(ra => ra.AddOnIndex == a.Addon_Index) != null).ToList();

            // Loaded add-ons the request sends back with a positive index, in Sequence order.
            // Lines with index 0 are new and are added later by MergeAddOns.
            var changed = addOns.Where(a => request.AddOnsChangedAdded?.FirstOrDefault(ra => ra.Addon_Index == a.Addon_Index && ra.Addon_Index > 0) != null).OrderBy(a => a.Sequence).ToList();

            // If the request neither deletes nor edits an existing add-on, all loaded add-ons
            // become Current, so each one is compared with its snapshot.
            if (!deleted.Any() && !changed.Any())
            {
                changed = addOns.ToList();
            }

            // Initial keeps every loaded add-on, while Current and its snapshot hold only the
            // selected rows.
            _addOns = new EntityList<PJDAddOn, PJDAddOnKey>(addOns, changed, deleted);
        }

        private void SaveAddOns(PJCRSavePriceCostSectionDTO request)
        {
            // Deletes run first, then updates, then inserts. A null AddOnsDeleted is passed on as
            // a null index list.
            RemoveAddOns(request.AddOnsDeleted);
            UpdateAddOns();
            AddAddOns();
        }

        private void AddAddOns()
        {
            // Added is recomputed from Current and Original on each read, so it sees the rows that
            // MergeAddOns appended.
            _addOns.Added.ForEach(a => _pjdAddOnRepository.Add(a));
        }

        private void UpdateAddOns()
        {
            // Only rows whose values now differ from their snapshot are written.
            _addOns.Changed.ForEach(a => _pjdAddOnRepository.Update(a));
        }

        private void RemoveAddOns(IEnumerable<PJDCRAddOnItemDeleteDTO> addOnsToDelete)
        {
            _pjdAddOnRepository.RemoveMany(_changeRequest.Change_Request_Index,
                addOnsToDelete?.Select(d => d.AddOnIndex));
        }

        /// <summary>
        /// Copies the editable grid fields. The index, Sequence, Job and sent statuses are left as
        /// they are, so an edited add-on keeps its stored sequence.
        /// </summary>
        private static void MapAddOnGridLineDTO(PJDCRAddOnItemDTO src, PJDAddOn dest, double crIndex)
        {
            dest.Category = src.Category;
            dest.Change_Request_Index = crIndex;
            dest.Contract = src.Contract;
            dest.Contract_Item = src.Contract_Item;
            dest.Cost = src.Cost;
            dest.Cost_Base = src.Cost_Base;
            dest.Cost_Code = src.Cost_Code;
            dest.Cost_Percent = src.Cost_Percent;
            dest.Cumulate = src.Cumulate;
            dest.Description = src.Description;
            dest.Equipment = src.Equipment;
            dest.Exclude_From_Contract = src.Exclude_From_Contract;
            dest.Extra = src.Extra;
            dest.Labor = src.Labor;
            dest.Material = src.Material;
            dest.Other = src.Other;
            dest.Overhead = src.Overhead;
            dest.Price = src.Price;
            dest.Price_Base = src.Price_Base;
            dest.Price_Percent = src.Price_Percent;
            dest.Subcontract = src.Subcontract;
            dest.Type = src.Type;
            dest.User_Amount = src.User_Amount;
            dest.User_Base = src.User_Base;
            dest.User_Cost_Amount = src.User_Cost_Amount;
            dest.User_Cost_Base = src.User_Cost_Base;
        }

        private PJDAddOn CreateAddOn(PJDCRAddOnItemDTO entity, PJChangeRequest changeRequest)
        {
            // A new add-on gets a key-factory index and the next sequence, and starts as not sent
            // for both the estimate and the SOV status.
            PJDAddOn addOn = new PJDAddOn
            {
                Addon_Index = GenerateIndex(),
                Sequence = GenerateAddOnSequence(),
                Job = changeRequest.Job,
                Job_Index = changeRequest.Job_Index,
                Est_Last_Sent_Status = (short) ChangeOrderSentStatus.NotSent,
                SOV_Last_Sent_Status = (short) ContractSentStatus.NotSent
            };

            MapAddOnGridLineDTO(entity, addOn, changeRequest.Change_Request_Index);

            return addOn;
        }

        /// <summary>
        /// The next sequence is one above the highest in Current or among all loaded rows, so rows
        /// outside Current are counted too. Example: loaded 1, 2 and 5 with only 2 in Current gives
        /// max(3, 6) = 6; the next new add-on then sees Current 2, 6 and gets 7.
        /// </summary>
        private double GenerateAddOnSequence()
        {
            var addOnMax = _addOns.Current.Any()
                ? _addOns.Current.Max(addOn => addOn.Sequence) + 1
                : 1;
            
            var currentCommitmentCOMax = _addOns.Initial.Any()
                ? _addOns.Initial.Max(addOn => addOn.Sequence) + 1
                : 1;

            return Math.Max(addOnMax, currentCommitmentCOMax);
        }

        private void MergeAddOns(List<PJDCRAddOnItemDTO> addOnsChangedAdded)
        {
            // Lines are handled in request Sequence order, so new lines receive generated
            // sequences in that order.
            addOnsChangedAdded?.OrderBy(a=>a.Sequence)?.ForEach(addOnChangedAdded =>
            {
                // An index of 0 marks a line that is not yet stored.
                if (addOnChangedAdded.Addon_Index == 0)
                {
                    PJDAddOn newAddOn = CreateAddOn(addOnChangedAdded, _changeRequest);
                    _addOns.Current.Add(newAddOn);
                }
                else
                {
                    // Edits the tracked row in Current in place, which is what later makes it
                    // differ from its snapshot.
                    UpdateAddOn(addOnChangedAdded, _changeRequest, _addOns.Current);
                }
            });
        }

        private static void UpdateAddOn(PJDCRAddOnItemDTO entity, PJChangeRequest changeRequest, IList<PJDAddOn> addOnLines)
        {
            // Single throws if the index is missing from Current or appears in it twice.
            PJDAddOn changed = addOnLines.Single(a => a.Addon_Index == entity.Addon_Index);

            MapAddOnGridLineDTO(entity, changed, changeRequest.Change_Request_Index);
        }

        private void SaveDetails(PJCRSavePriceCostSectionDTO request)
        {
            // Same order as for add-ons: remove, then update, then insert.
            RemoveDetails(request.DetailsDeleted);
            UpdateDetails();
            AddDetails();
        }

        private void UpdateDetails()
        {
            // Changed compares Current with Original by position, so only the loaded rows whose
            // values differ are written.
            _details.Changed.ForEach(d => _pjChangeRequestDetailRepository.Update(d));
        }

        private void AddDetails()
        {
            _details.Added.ForEach(d => _pjChangeRequestDetailRepository.Add(d));
        }

        private void RemoveDetails(IEnumerable<PJDCRDetailItemDeleteDTO> crDetailsToDelete)
        {
            // Deletes by the change request index and the detail indexes from the request; a null
            // DetailsDeleted is passed on as a null list.
            _pjChangeRequestDetailRepository.RemoveMany(_changeRequest.Change_Request_Index,
                crDetailsToDelete?.Select(d => d.Change_Request_Detail_Index));
        }

        /// <summary>
        /// Same rule as GenerateAddOnSequence, over detail lines: one above the highest sequence in
        /// Current or in all loaded details, or 1 when both are empty.
        /// </summary>
        private double GenerateCRDetailSequence()
        {
            var crDetailMax = _details.Current.Any()
                ? _details.Current.Max(detail => detail.Sequence) + 1
                : 1;

            var currentCommitmentCOMax = _details.Initial.Any()
                ? _details.Initial.Max(detail => detail.Sequence) + 1
                : 1;

            return Math.Max(crDetailMax, currentCommitmentCOMax);
        }

        /// <summary>
        /// Copies a request line onto a detail row. The pricing method and the line type decide
        /// which fields are copied and whether each amount comes from the request or from the
        /// calculator.
        /// </summary>
        private void MapPricingGridLineDTO(PJDCRDetailItemDTO src, PJChangeRequestDetail dest, double crIndex,
            short pricingMethod)
        {
            // Comment lines under pricing method None take only contract, item, extra,
            // description, type, price and cost; every other field keeps its existing value.
            if ((pricingMethod == (short)ChangeRequestPricingMethod.None) && (src.Type == (short)DetailType.Comment))
            {
                dest.Change_Request_Index = crIndex;
                dest.Contract = src.Contract;
                dest.Contract_Item = src.Contract_Item;
                dest.Extra = src.Extra;
                dest.Description = src.Description;
                dest.Type = src.Type;
                // With the user-amount flag set, the request's amount is kept. Otherwise the
                // calculator gets the unit amount, with the line quantity passed for both quantity
                // arguments.
                dest.Price = src.User_Amt ? src.Price : _pjdCRCalculator.CalculatePriceOrCost(src.Unit_Price, src.Quantity, src.Quantity);
                dest.Cost = src.User_Cost_Amt ? src.Cost : _pjdCRCalculator.CalculatePriceOrCost(src.Unit_Cost, src.Quantity, src.Quantity);
            }
            else
            {
                // Any other line copies the common descriptive, commitment and vendor fields,
                // whatever the pricing method.
                dest.Change_Request_Index = crIndex;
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

                // The category breakdown (labor, material, equipment, subcontract, other,
                // overhead) is kept for every method except None.
                if (pricingMethod != (short)ChangeRequestPricingMethod.None)
                {
                    dest.Labor_Category = src.Labor_Category;
                    // Each category amount is the request's value when its user flag is set.
                    // Otherwise it is the calculator's result from the per-unit amount, the
                    // category quantity and the line quantity.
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
                    // The request's totals are stored here, but under AddOns pricing they are
                    // replaced below by the category sums.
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

                // Unit price and cost apply to every method except AddOns. So a method other than
                // None and AddOns keeps both the category breakdown and the unit amounts.
                if (pricingMethod != (short) ChangeRequestPricingMethod.AddOns)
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
                    // Under AddOns pricing, each total is the sum of the six category amounts set
                    // above. Example: a labor price of 100 and a material price of 50, with the
                    // rest 0, give a Total_Price of 150.
                    dest.Total_Price = dest.Labor_Price
                                       + dest.Material_Price
                                       + dest.Equipment_Price
                                       + dest.Subcontract_Price
                                       + dest.Other_Price
                                       + dest.Overhead_Price;

                    dest.Total_Cost = dest.Labor_Cost
                                      + dest.Material_Cost
                                      + dest.Equipment_Cost
                                      + dest.Subcontract_Cost
                                      + dest.Other_Cost
                                      + dest.Overhead_Cost;
                }
            }
        }

        /// <summary>
        /// Applies the request's new and edited lines to Current and records each line's contacts;
        /// a null list changes nothing.
        /// </summary>
        private void MergeDetails(List<PJDCRDetailItemDTO> detailsChangedAdded)
        {
            if (detailsChangedAdded != null)
            {
                detailsChangedAdded.OrderBy(d => d.Sequence).ForEach(detailChangedAdded =>
                {
                    PJChangeRequestDetail changedDetail;

                    if (detailChangedAdded.Change_Request_Detail_Index == 0)
                    {
                        // New lines are appended to Current, which is how EntityList.Added later
                        // finds them beyond the snapshot's length.
                        changedDetail = CreateDetail(detailChangedAdded);
                        _details.Current.Add(changedDetail);
                    }
                    else
                    {
                        changedDetail = UpdateDetail(detailChangedAdded);
                    }

                    // Recorded after the create step, so a new line's contacts are keyed by its
                    // freshly generated index.
                    AddToDetailContactList(changedDetail, detailChangedAdded);
                });
            }
        }

        /// <summary>
        /// Creates or reuses the entry for the detail's index and overwrites both contact IDs, so
        /// the last request line for an index wins.
        /// </summary>
        private void AddToDetailContactList(PJChangeRequestDetail detail, PJDCRDetailItemDTO detailChangedAdded)
        {
            DetailContact detailContact;
            if (_detailContactList.ContainsKey(detail.Change_Request_Detail_Index))
            {
                detailContact =_detailContactList[detail.Change_Request_Detail_Index];
            }
            else
            {
                detailContact = new DetailContact { DetailIndex = detail.Change_Request_Detail_Index };
                _detailContactList.Add(detail.Change_Request_Detail_Index, detailContact);
            }
            detailContact.VendorContact = detailChangedAdded.Vendor_Contact_ID;
            detailContact.MiscContact = detailChangedAdded.Cd_Misc_Contact_ID;
        }

        private PJChangeRequestDetail UpdateDetail(PJDCRDetailItemDTO request)
        {
            // Finds the tracked row among those that BuildDetailEntityList placed in Current.
            var changed = _details.Current
                .Where(x => x.Change_Request_Detail_Index == request.Change_Request_Detail_Index)
                .FirstOrDefault();

            MapPricingGridLineDTO(request, changed, _changeRequest.Change_Request_Index, _changeRequest.Pricing_Method);

            // Only None-priced comment lines take the request's Sequence and have their job set
            // again here; other edited lines keep their stored sequence and job.
            if ((_changeRequest.Pricing_Method == (short)ChangeRequestPricingMethod.None) && (request.Type == (short)DetailType.Comment))
            {
                changed.Change_Request_Detail_Index = request.Change_Request_Detail_Index;
                changed.Sequence = request.Sequence;
                changed.Job = _changeRequest.Job;
                changed.Job_Index = _changeRequest.Job_Index;
            }

            return changed;
        }

        private PJChangeRequestDetail CreateDetail(PJDCRDetailItemDTO request)
        {
            // Same defaults as CreateAddOn: a key-factory index, the next detail sequence, the job
            // from the change request and not-sent statuses.
            PJChangeRequestDetail detail = new PJChangeRequestDetail
            {
                Change_Request_Detail_Index = GenerateIndex(),
                Sequence = GenerateCRDetailSequence(),
                Job = _changeRequest.Job,
                Job_Index = _changeRequest.Job_Index,
                Est_Last_Sent_Status = (short)ChangeOrderSentStatus.NotSent,
                SOV_Last_Sent_Status = (short)ContractSentStatus.NotSent
            };
            // Mapped with the change request's pricing method, which MergeChangeRequest has
            // already set from the request.
            MapPricingGridLineDTO(request, detail, _changeRequest.Change_Request_Index, _changeRequest.Pricing_Method);

            return detail;
        }

        private void BuildDetailEntityList(PJCRSavePriceCostSectionDTO request, IEnumerable<PJChangeRequestDetail> details)
        {
            // Loaded details that the request lists for deletion.
            var deleted = details.Where(d => request.DetailsDeleted?.FirstOrDefault(rd => rd.Change_Request_Detail_Index == d.Change_Request_Detail_Index) != null).ToList();

            // Loaded details the request edits, in Sequence order. There is no fallback as there
            // is for add-ons, so details the request does not mention are neither compared nor
            // updated.
            var changed = details.Where(d => request.DetailsChangedAdded?.FirstOrDefault(rd => rd.Change_Request_Detail_Index == d.Change_Request_Detail_Index && rd.Change_Request_Detail_Index > 0) != null).OrderBy(d => d.Sequence).ToList();

            _details = new EntityList<PJChangeRequestDetail, PJChangeRequestDetailKey>(details, changed, deleted);
        }

        /// <summary>
        /// Contacts are written only for the details in Deleted, Added or Changed.
        /// </summary>
        private void SaveContacts()
        {
            /* Because there could be existing CR detail records get re-created, need to re-add doc_contact records that were deleted when CR detail record deleted */
            UpdateContacts(_details.Deleted);
            // Added and Changed are recomputed here from the unchanged Current and Original, so
            // they give the same rows SaveDetails wrote.
            UpdateContacts(_details.Added);
            UpdateContacts(_details.Changed);            
        }

        /// <summary>
        /// A detail with no entry in the contact list gets empty IDs, which removes its stored
        /// contacts; this is what happens to a deleted detail the request did not send back.
        /// </summary>
        private void UpdateContacts(IEnumerable<PJChangeRequestDetail> details)
        {
            foreach (var crDetail in details)
            {
                var vendorContact = string.Empty;
                var miscContact = string.Empty;
                if (_detailContactList.ContainsKey(crDetail.Change_Request_Detail_Index))
                {
                    var detailContact = _detailContactList[crDetail.Change_Request_Detail_Index];
                    vendorContact = detailContact.VendorContact;
                    miscContact = detailContact.MiscContact;
                }
                UpdateContacts(crDetail, vendorContact, miscContact);          
            }
        } 

        private void UpdateContacts(PJChangeRequestDetail crDetail, string vendorContact, string miscContact)
        {
            // Each detail keeps at most one contact per usage here, at display sequence 1.
            UpdateContact(crDetail, (short)ContactUsageType.Vendor, vendorContact);
            UpdateContact(crDetail, (short)ContactUsageType.Misc, miscContact);
        }

        private void UpdateContact(PJChangeRequestDetail crDetail, short contactUsage, string newContactID)
        {
            var key = new PJDocumentContactKey
            {
                Document_Index = crDetail.Change_Request_Detail_Index,
                Contact_Usage = contactUsage,
                Display_Sequence = 1u
            };

            var existing = _pjDocumentContactRepository.Get(key);
            // The stored ID is upper-cased before the comparison but the new ID is not. A new ID
            // sent in lower case therefore counts as different, and the row is removed and added
            // again upper-cased. Matching IDs leave the row untouched.
            if (existing == null || existing.Contact_ID.ToUpper(CultureInfo.InvariantCulture) != newContactID)
            {
                if (existing != null)
                {
                    _pjDocumentContactRepository.Remove(key);
                }
                // An empty new ID only clears the stored contact.
                if (!string.IsNullOrEmpty(newContactID))
                {
                    var documentContact = new PJDocumentContact
                    {
                        Document_Index = crDetail.Change_Request_Detail_Index,
                        Contact_Usage = contactUsage,
                        Display_Sequence = 1u,
                        Contact_ID = newContactID.ToUpper(CultureInfo.InvariantCulture),
                        Job_Index = crDetail.Job_Index,
                        Document_Type = (short)JobDocumentType.ChangeRequest,
                        Change_Request_Index = crDetail.Change_Request_Index,
                        Change_Request_Detail_Index = crDetail.Change_Request_Detail_Index
                    };

                    _pjDocumentContactRepository.Add(documentContact);
                }
            }
        }

        /// <summary>
        /// For each deleted detail linked to a commitment change order detail, that record's link
        /// back to the change request is cleared.
        /// </summary>
        private void SaveCommitmentCO()
        {
            _details.Deleted.ForEach(d=> ClearCommitmentCO(d));            
        }

        private void ClearCommitmentCO(PJChangeRequestDetail detail)
        {
            // An index of 0 is skipped, and a linked record that is not found is ignored.
            if (detail.Commitment_CO_Detail_Index != 0)
            {
                var commitmentCODetail = _pjCommitmentCoDetailRepository.Get(detail.Commitment_CO_Detail_Index);
                if (commitmentCODetail != null)
                {
                    commitmentCODetail.ChangeRequestIndex = 0;
                    commitmentCODetail.ChangeRequestDetlIndex = 0;
                    _pjCommitmentCoDetailRepository.Update(commitmentCODetail);
                }
            }            
        }

        /// <summary>
        /// Detail and add-on indexes both come from the "PJ Document" key-factory counter, and each
        /// call takes the LastIndex returned after one increment.
        /// </summary>
        private double GenerateIndex()
        {
            var key = new PJKeyFactoryKey()
            {
                Name = "PJ Document"
            };
            return _pjKeyFactoryRepository.IncrementIndex(key).LastIndex;
        }

        private void CalculateTotalsOnLineItems()
        {
            // Only one of these two lists is loaded; the other stays null when passed to the
            // calculator.
            IEnumerable<JCStandardCategoryThin> standardCategories = null;
            IEnumerable<JCMCostCodeForExistenceCheck> jcmCostCodeForExistenceCheck = null;
            // Category usage is read from the cost control settings record with key 0.
            var isStandardCategory = _jcCostControlSettingsRepository.Get((short)0).Category_Usage == (short)CategoryUsageType.UseStandardCategory;

            if (isStandardCategory)
            {
                standardCategories = _jcStandardCategoryThinRepository.GetAllStandardCategories();
            }
            else
            {
                jcmCostCodeForExistenceCheck = _jcmCostCodeForExistenceRepository.GetListByJob(_changeRequest.Job);
            }

            // The calculator receives the merged Current lines and _total; UpdatePriceAndCost
            // reads _total right after.
            _pjdCRCalculator.CalculateTotalsOnLineItems(_details.Current, _addOns.Current, _changeRequest.Pricing_Method,
                            isStandardCategory, standardCategories, jcmCostCodeForExistenceCheck, _total);
        }

        /// <summary>
        /// Shallow copy: a new T is made with its parameterless constructor and every public
        /// property is copied by reflection. Reference-typed values are therefore shared, and each
        /// public property must have a setter or SetValue throws.
        /// </summary>
        private static T Clone<T>(T original)
        {
            T clone = Activator.CreateInstance<T>();
            CopyValue(original, clone);
            return clone;
        }

        private static void CopyValue<T>(T from, T to)
        {
            typeof(T).GetProperties().ForEach(prop =>
            {
                prop.SetValue(to, prop.GetValue(from));
            });
        }

        /// <summary>
        /// For IList arguments this overload wins over Clone&lt;T&gt;(T) as the more specific one.
        /// It returns a fixed-size array with each element cloned.
        /// </summary>
        private static IList<T> Clone<T>(IList<T> original)
        {
            var array = new T[original.Count()];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = Clone(original.ElementAt(i));
            }
            return array;
        }

        /// <summary>
        /// Wraps a single entity so UpdateChanged can treat it as a sequence.
        /// </summary>
        private IEnumerable<T> EnumOf<T>(T obj)
        {
            return new[] { obj };
        }

        /// <summary>
        /// Updates each item of changed that differs from the item at the same position in
        /// original.
        /// </summary>
        private void UpdateChanged<T,K>(IEnumerable<T> changed, IEnumerable<T> original, IRepository<T,K> repo) where T: EntityBase<K>
        {
            GetChangedEntityList<T, K>(changed, original).ForEach(entity => repo.Update(entity));
        }
        
        /// <summary>
        /// Pairs items by position and stops when either sequence ends, so items of changed beyond
        /// the length of original are not returned; GetAddedEntityList covers those. Example: a
        /// Current of 4 rows and an Original of 3 compares 3 pairs.
        /// </summary>
        private static IList<T> GetChangedEntityList<T,K>(IEnumerable<T> changed, IEnumerable<T> original) where T : EntityBase<K>
        {
            var changedEntities = new List<T>();
            using (var changedEnumerator = changed.GetEnumerator())
            using (var originalEnumerator = original.GetEnumerator())
            {
                while (changedEnumerator.MoveNext() && originalEnumerator.MoveNext())
                {
                    // Whether a pair differs is decided by GridLineHelper.EntitiesEqual.
                    if (!GridLineHelper.EntitiesEqual<T, K>(changedEnumerator.Current, originalEnumerator.Current))
                    {
                        changedEntities.Add(changedEnumerator.Current);
                    }
                }
            }
            return changedEntities;
        }

        /// <summary>
        /// Returns the items of changed past the length of original. Example: a Current of 5 rows
        /// and an Original of 3 returns the last 2, which is why new rows must be appended to
        /// Current and never inserted.
        /// </summary>
        private static IList<T> GetAddedEntityList<T,K>(IEnumerable<T> changed, IEnumerable<T> original) where T : EntityBase<K>
        {
            var changedEntities = new List<T>();
            using (var changedEnumerator = changed.GetEnumerator())
            using (var originalEnumerator = original.GetEnumerator())
            {
                while (changedEnumerator.MoveNext())
                {
                    if (!originalEnumerator.MoveNext())
                    {
                        changedEntities.Add(changedEnumerator.Current);
                    }
                }
            }
            return changedEntities;
        }

        /// <summary>
        /// Add-ons, details, totals and the change request are written first; contacts and
        /// commitment links are handled after the detail rows are saved.
        /// </summary>
        private void SaveEntity(PJCRSavePriceCostSectionDTO request)
        {
            SaveAddOns(request);
            SaveDetails(request);
            SaveTotals();
            SaveChangeRequest();
            SaveContacts();
            SaveCommitmentCO();
        }

        private void MergeEntity(PJCRSavePriceCostSectionDTO request)
        {
            // The pricing method is set first because MergeDetails maps each line by it.
            MergeChangeRequest(request);
            MergeAddOns(request.AddOnsChangedAdded);
            MergeDetails(request.DetailsChangedAdded);
        }

        private void LoadEntity(PJCRSavePriceCostSectionDTO request, IEnumerable<PJChangeRequestDetail> details, IEnumerable<PJDAddOn> addOns)
        {
            BuildDetailEntityList(request, details);
            BuildAddOnEntityList(request, addOns);
            // The total is snapshotted before MergeEntity and the calculator can change it.
            _origTotal = Clone(_total);
        }

        private void ReportConcurrencyError(IList<PJCRSavePriceCostSectionErrorDTO> errors, string format, params object[] args)
        {
            // The message is formatted with invariant culture, then custom descriptions are
            // applied to the text.
            string message = string.Format(CultureInfo.InvariantCulture, format, args).ApplyCustomDescriptions(_customDescriptionService);

            // The error code is the enum member's name as text.
            var error = new PJCRSavePriceCostSectionErrorDTO
            {
                Category = PJCRSavePriceCostSectionErrorDTO.ErrorCategory.Error,
                Code = PJCRSavePriceCostSectionErrorDTO.ErrorCode.ConcurrencyError.ToString(),
                Message = message
            };

            errors.Add(error);
        }

        /// <summary>
        /// Tracks one kind of row. Initial is every loaded row, Current holds the rows being edited
        /// plus any new ones, Original is a property-copy snapshot of Current taken at
        /// construction, and Deleted holds the rows marked for deletion.
        /// </summary>
        private class EntityList<T,K> where T : EntityBase<K>
        {
            public IEnumerable<T> Initial { get; }
            
            public IList<T> Current { get; }

            public IEnumerable<T> Original { get; }
            /// <summary>
            /// Added and Changed are worked out on every read, so they reflect Current as it is at
            /// that moment.
            /// </summary>
            public IEnumerable<T> Added { get { return GetAddedEntityList<T, K>(Current, Original); } }
            public IEnumerable<T> Changed { get { return GetChangedEntityList<T, K>(Current, Original); } }
            public IEnumerable<T> Deleted { get; }

            public EntityList(IEnumerable<T> initial, IEnumerable<T> changed, IEnumerable<T> deleted)
            {
                this.Initial = initial;
                // A null deleted list becomes an empty one.
                this.Deleted = deleted ?? Enumerable.Empty<T>();
                // Copied into a new list, so appending new rows leaves the caller's sequence as it
                // was.
                Current = changed != null ? changed.ToList() : new List<T>();
                // Cloned before any merge, so edits made in place to Current rows show up as
                // differences against this snapshot.
                Original = PJDCRPriceCostSectionService.Clone(Current);
            }
        }

        /// <summary>
        /// Holds the contact IDs the request sent for one detail line until SaveContacts writes
        /// them.
        /// </summary>
        private class DetailContact
        {
            public double DetailIndex { get; set; }
            public string VendorContact { get; set; }
            public string MiscContact { get; set; }
        }
    }
}
