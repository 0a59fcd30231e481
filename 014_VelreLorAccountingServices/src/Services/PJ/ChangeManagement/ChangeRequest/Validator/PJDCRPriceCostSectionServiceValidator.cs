/*
 * Checks a request to save the price and cost section of a change request, and records each
 * problem it finds as an error entry instead of throwing. ValidateSavePriceCostSection is the
 * single entry point. It first confirms that the request is present and names an existing change
 * request. Only then does it check the header, the add-ons, the pricing grid lines and the
 * contacts on those lines, in that order. Along the way it loads the stored change request, its
 * total, its add-ons and its detail lines into fields and hands them back through out parameters.
 * It caches category, contact, contract item and commitment lookups so a repeated value costs one
 * call, and every check appends to one shared error list through ReportValidationError.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services.CN.BusinessProcess;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{
    /// <summary>
    /// Every check writes into instance fields instead of returning values. The loaded records, the
    /// lookup caches and the error list therefore live as long as the instance. The checks also
    /// rely on ValidateSavePriceCostSection calling them in the order it sets.
    /// </summary>
    public class PJDCRPriceCostSectionServiceValidator : IPJDCRPriceCostSectionServiceValidator
    {
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJDAddOnRepository _pjdAddOnRepository;
        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IABContactRepository _abContactRepository;
        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;
        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
        private readonly IJCCategoryServiceValidator _categoryValidator;
        private readonly IJCCommitmentService _jcCommitmentService;
        private readonly IPJDCommitmentChangeOrderFullService _pjCommitmentService;
        private readonly ICNCContractItemSQLService _contractItemSQLService;
        private readonly IRolesProviderService _rolesProviderService;

        /// <summary>
        /// Stored detail lines of the change request, ordered by Sequence. The field stays null
        /// until GetDetailsCount loads it during the pricing method check. ReadDetail searches this
        /// list, not the repository.
        /// </summary>
        private IEnumerable<PJChangeRequestDetail> _details;
        /// <summary>
        /// Stored add-ons ordered by Sequence, loaded at the start of ValidateAddOns. ReadAddOn
        /// searches this list, so it must be set before any add-on is looked up.
        /// </summary>
        private IEnumerable<PJDAddOn> _addOns;
        /// <summary>
        /// Change request read during the base checks. It is null when the index is below 1 or no
        /// record is found; in those cases the checks that dereference it are not reached.
        /// </summary>
        PJChangeRequest _changeRequest;
        /// <summary>
        /// Total record for the change request. A missing total is reported but validation goes on,
        /// so the out value handed back can be null.
        /// </summary>
        PJChangeRequestTotal _total;
        /// <summary>
        /// Filled from the cost control settings on the first category check and reused for every
        /// later line.
        /// </summary>
        private bool? _categoryUsage = null;
        /// <summary>
        /// Contact existence results, keyed by the contact text upper-cased with the invariant
        /// culture.
        /// </summary>
        private Dictionary<string, bool> _contactCache = new Dictionary<string, bool>();
        /// <summary>
        /// Category validator results, keyed by job, extra, cost code and category joined with
        /// hyphens.
        /// </summary>
        private Dictionary<string, IEnumerable<string>> _categoryCache = new Dictionary<string, IEnumerable<string>>();
        /// <summary>
        /// Commitment change order lookups keyed by the change order index as a double. A null
        /// result is cached like any other.
        /// </summary>
        private Dictionary<Double, PJDCommitmentChangeOrderItemFullDTO> _pjCommitmentCache = new Dictionary<Double, PJDCommitmentChangeOrderItemFullDTO>();
        /// <summary>
        /// Commitment lookups keyed by commitment text. A null entry stands for a failed lookup and
        /// is reused for later lines.
        /// </summary>
        private Dictionary<string, JCMCommitmentBusEntity> _jcCommitmentCache = new Dictionary<string, JCMCommitmentBusEntity>();
        /// <summary>
        /// Contract item lists keyed by contract text. A failed load is cached as an empty list.
        /// </summary>
        private Dictionary<string, IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin>> _contractItemCache = new Dictionary<string, IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin>>();

        /// <summary>
        /// Errors from all checks accumulate here, and the entry point returns this same list
        /// instance.
        /// </summary>
        List<PJCRSavePriceCostSectionErrorDTO> _errors = new List<PJCRSavePriceCostSectionErrorDTO>();
        #region Constructor
        /// <summary>
        /// Stores each dependency as given, for use by the checks below.
        /// </summary>
        public PJDCRPriceCostSectionServiceValidator(IPJChangeRequestRepository pjChangeRequestRepository, 
            IPJDAddOnRepository pjdAddOnRepository,
            IPJChangeRequestDetailRepository pjChangeRequestDetailRepository,
            ICustomDescriptionService customDescriptionService,
            IABContactRepository abContactRepository,
            IPJChangeRequestTotalRepository pjChangeRequestTotalRepository,
            IJCCostControlSettingsRepository jcCostControlSettingsRepository,
            IJCCategoryServiceValidator categoryValidator,
            IJCCommitmentService jcCommitmentService,
            IPJDCommitmentChangeOrderFullService pjCommitmentService,
            ICNCContractItemSQLService contractItemSQLService,
            IRolesProviderService rolesProviderService
        )
        {
            _pjChangeRequestRepository = pjChangeRequestRepository;
            _pjdAddOnRepository = pjdAddOnRepository;
            _pjChangeRequestDetailRepository = pjChangeRequestDetailRepository;
            _customDescriptionService = customDescriptionService;
            _abContactRepository = abContactRepository;
            _pjChangeRequestTotalRepository = pjChangeRequestTotalRepository;
            _jcCostControlSettingsRepository = jcCostControlSettingsRepository;
            _categoryValidator = categoryValidator;
            _jcCommitmentService = jcCommitmentService;
            _pjCommitmentService = pjCommitmentService;
            _contractItemSQLService = contractItemSQLService;
            _rolesProviderService = rolesProviderService;
        }

        #endregion
        #region Validation Method
        /// <summary>
        /// The header, add-on, detail and contact checks run only when the base checks leave the
        /// error list empty, because they all read _changeRequest. ValidateChangeRequest must
        /// precede ValidateDetails, since its pricing method step is what loads _details. When the
        /// base checks fail, changeRequest and total may come back null, while details and addOns
        /// become empty sequences.
        /// </summary>
        public IList<PJCRSavePriceCostSectionErrorDTO> ValidateSavePriceCostSection(PJCRSavePriceCostSectionDTO request, out PJChangeRequest changeRequest, out PJChangeRequestTotal total, out IEnumerable<PJChangeRequestDetail> details, out IEnumerable<PJDAddOn> addOns)
        {
            if (ValidateBaseRequest(request))
            {
                // Must run before ValidateDetails: ValidatePricingMethodChange calls
                // GetDetailsCount, which fills _details for the later detail lookups.
                ValidateChangeRequest(request);
                ValidateAddOns(request);
                ValidateDetails(request);
                
                // Contact checks come last and use the ShowAfterSave category, separate from the
                // constraint checks on the same lines.
                ValidateDocumentContacts(request);
            }

            changeRequest = _changeRequest;
            total = _total;
            // The coalescing gives callers a sequence even when the base checks stopped before
            // anything was loaded.
            details = _details ?? Enumerable.Empty<PJChangeRequestDetail>();
            addOns = _addOns ?? Enumerable.Empty<PJDAddOn>();

            // An empty list means no check reported an error.
            return _errors;
        }

        private void ValidateAddOns(PJCRSavePriceCostSectionDTO request)
        {
            // Read fresh and ordered by Sequence before any lookup, since ReadAddOn searches only
            // this in-memory list.
            _addOns = _pjdAddOnRepository.GetAddOnList(request.Change_Request_Index).OrderBy(d => d.Sequence).ToList();
            ValidateDeletedAddOns(request);
            // Deleted add-ons are checked before changed ones. The duplicate check reads the
            // changed list straight from the request, so this order only affects the order of
            // errors in the list.
            ValidateChangedAddOns(request);
        }

        private void ValidateChangedAddOns(PJCRSavePriceCostSectionDTO request)
        {
            // Only add-ons with a positive index already exist. Those with zero or a negative
            // index are new, with no stored record or time stamp to compare, so they skip the
            // existence and concurrency checks.
            request.AddOnsChangedAdded?.ForEach(addOn =>
            {
                if (addOn.Addon_Index > 0)
                {
                    ValidateAddOn(addOn.Addon_Index, addOn.AddOn_DateTimeStamp, PJCRSavePriceCostSectionErrorDTO.ErrorType.Altered);
                }
            });
        }

        private void ValidateDeletedAddOns(PJCRSavePriceCostSectionDTO request)
        {
            // Every deleted add-on is checked, so a deleted entry with an index below 1 produces
            // an InvalidAddOnIndex error.
            request.AddOnsDeleted?.ForEach(addOn =>
            {
                ValidateAddOn(addOn.AddOnIndex, addOn.AddOnDateTimeStamp, PJCRSavePriceCostSectionErrorDTO.ErrorType.Deleted);

                ValidateDuplicateAddOn(request, addOn.AddOnIndex);
            });
        }

        /// <summary>
        /// Reports an add-on sent both as deleted and as changed. The positive-index condition
        /// keeps new add-ons with index 0 or below from matching. For example, deleting add-on 7
        /// while also sending a change for add-on 7 yields one DuplicateAddOn error at the changed
        /// item's sequence.
        /// </summary>
        private void ValidateDuplicateAddOn(PJCRSavePriceCostSectionDTO request, double deletedAddOnIndex)
        {
            PJDCRAddOnItemDTO changedItem = request.AddOnsChangedAdded?.FirstOrDefault(a => a.Addon_Index == deletedAddOnIndex && a.Addon_Index > 0);
            if (changedItem != null)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ModificationNotPossible,
                    PJCRSavePriceCostSectionErrorDTO.ErrorType.Altered,
                    changedItem.Addon_Index,
                    changedItem.Sequence,
                    ErrorCode.DuplicateAddOn,
                    "Deletion and update of same addon {0} is not allowed.",
                    deletedAddOnIndex
                );
            }
        }

        /// <summary>
        /// Three steps per add-on: index range, presence in the loaded list, then time stamp. Index
        /// 0 gives only InvalidAddOnIndex, because the lookup is skipped and a null record skips
        /// the stamp check. Index 5 missing from the list gives AddOnNotFound. Index 5 found with a
        /// different stamp gives AddonConcurrency.
        /// </summary>
        private void ValidateAddOn(double addOnIndex, DateTime addOnTimeStamp, PJCRSavePriceCostSectionErrorDTO.ErrorType errorType)
        {
            ValidateAddOnIndex(addOnIndex, errorType);
            PJDAddOn addOn = ValidateAddOnExistence(addOnIndex, errorType);
            ValidateAddOnTimeStamp(addOn, addOnTimeStamp, errorType);
        }

        private void ValidateAddOnTimeStamp(PJDAddOn addOn, DateTime addOnTimeStamp, PJCRSavePriceCostSectionErrorDTO.ErrorType errorType)
        {
            // Concurrency check: the stamp sent with the request must equal the stored one
            // exactly. DateTime inequality compares ticks, so a difference of a single tick counts
            // as a change since the record was read.
            if ((addOn != null) && (addOn.DateTimeStamp != addOnTimeStamp))
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ModificationNotPossible,
                    errorType,
                    addOn.Addon_Index,
                    addOn.Sequence,
                    ErrorCode.AddonConcurrency,
                    ValidationMessages.AddOnConcurrencyError,
                    addOn.Addon_Index
                );
            }
        }

        private PJDAddOn ValidateAddOnExistence(double addOnIndex, PJCRSavePriceCostSectionErrorDTO.ErrorType errorType)
        {
            // Skipping the lookup for non-positive indexes avoids adding a not-found error on top
            // of the range error already reported.
            return (addOnIndex > 0) ? ReadAddOn(addOnIndex, errorType) : null;
        }

        private void ValidateAddOnIndex(double addOnIndex, PJCRSavePriceCostSectionErrorDTO.ErrorType errorType)
        {
            // Indexes are doubles, so any value below 1, including a fraction such as 0.5, is
            // rejected. The error carries sequence 0 because no stored record is known.
            if (addOnIndex < 1)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ModificationNotPossible,
                    errorType,
                    addOnIndex,
                    0,
                    ErrorCode.InvalidAddOnIndex,
                    ValidationMessages.InvalidGeneric,
                    "AddOn Index"
                );
            }
        }

        /// <summary>
        /// Each of the three steps guards against a null request on its own, so a null request
        /// yields only the InvalidRequest error, and an index of 0 yields only
        /// InvalidChangeRequestIndex with no read. The method returns true only when the list is
        /// still empty, which also covers a change request that was not found.
        /// </summary>
        private bool ValidateBaseRequest(PJCRSavePriceCostSectionDTO request)
        {
            ValidateDto(request);
            ValidateChangeRequestIndex(request);
            ValidateChangeRequestExistence(request);

            return !_errors.Any();
        }

        /// <summary>
        /// None of these steps stops the others, so several header errors can be reported together.
        /// The time stamp is compared against the record read in the base checks.
        /// ValidateTotalExist also loads _total for the out parameter.
        /// </summary>
        private void ValidateChangeRequest(PJCRSavePriceCostSectionDTO request)
        {
            ValidateChangeRequestTimeStamp(request.CR_DateTimeStamp);
            ValidatePricingMethod(request);
            ValidateChangeRequestStatus(request);
            ValidateChangeRequestStatusAuthorization();
            ValidateTotalExist(request);
        }

        private void ValidateChangeRequestStatus(PJCRSavePriceCostSectionDTO request)
        {
            // Checks the status sent in the request against the nine known values. The stored
            // status is checked separately for permission below.
            if (!new[] { ChangeRequestStatus.NotIssued, ChangeRequestStatus.Submitted, ChangeRequestStatus.Reviewed, ChangeRequestStatus.Priced, ChangeRequestStatus.Approved,
                        ChangeRequestStatus.ApprovedNotReleased, ChangeRequestStatus.ApprovedReleased, ChangeRequestStatus.Denied, ChangeRequestStatus.Voided}.Contains(request.CR_Status))
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.InvalidModelState,
                    ErrorCode.InvalidChangeRequestStatus,
                    ValidationMessages.ChangeRequestStatusInvalid,
                    request.CR_Status
                );
            }
        }

        private void ValidateChangeRequestStatusAuthorization()
        {
            // Uses the stored status, not the requested one. A user without the named role is
            // therefore refused whenever the record is already in any of the three approved
            // states, whatever status the request carries.
            if(new[] { ChangeRequestStatus.Approved, ChangeRequestStatus.ApprovedNotReleased, ChangeRequestStatus.ApprovedReleased }.Contains(_changeRequest.Status)
                && !_rolesProviderService.AuthorizeForCurrentUser("MP > Edit Approved Change Requests"))
            {
                // The message shows the stored number and a readable status from
                // MapChangeRequestStatus. The non-breaking space is part of the format text.
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.InvalidModelState,
                    ErrorCode.ChangeRequestStatusUnauthorized,
                    "You do not have permissions to update\u00A0Change Request {0} since it is {1}.",
                    _changeRequest.Number,
                    MapChangeRequestStatus(_changeRequest.Status));
            }
        }

        /// <summary>
        /// Turns a status code into display text. Three statuses come from custom description
        /// tokens read through the custom description service, and the rest are fixed strings. Any
        /// code not listed falls through to "Not issued".
        /// </summary>
        private string MapChangeRequestStatus(short status)
        {
            switch (status)
            {
                case ChangeRequestStatus.Approved:
                    return "Approved";
                case ChangeRequestStatus.ApprovedNotReleased:
                    return "Approvd./Not released";
                case ChangeRequestStatus.ApprovedReleased:
                    return "Approved/Released";
                case ChangeRequestStatus.Denied:
                    return "Denied";
                case ChangeRequestStatus.Submitted:
                    return _customDescriptionService.GetCustomDescription("[536I]");
                case ChangeRequestStatus.Reviewed:
                    return _customDescriptionService.GetCustomDescription("[537I]");
                case ChangeRequestStatus.Priced:
                    return _customDescriptionService.GetCustomDescription("[538I]");
                case ChangeRequestStatus.Voided:
                    return "Voided";
                case ChangeRequestStatus.NotIssued:
                default:
                    return "Not issued";
            }
        }

        private void ValidateChangeRequestTimeStamp(DateTime crTimeStamp)
        {
            // Compares against the record read through GetWithLock. The error names the change
            // request by its number, or by its index in invariant-culture form when the number is
            // empty.
            if (_changeRequest.DateTimeStamp != crTimeStamp)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.InvalidModelState,
                    ErrorCode.ChangeRequestConcurrency,
                    ValidationMessages.CRConcurrencyError,
                    string.IsNullOrEmpty(_changeRequest.Number) ? _changeRequest.Change_Request_Index.ToString(CultureInfo.InvariantCulture) : _changeRequest.Number
                );
            }
        }

        private void ValidateChangeRequestExistence(PJCRSavePriceCostSectionDTO request)
        {
            // Reads only for positive indexes, so an invalid index produces the range error and no
            // extra not-found error.
            if ((request != null) && (request.Change_Request_Index > 0))
            {
                ReadChangeRequest(request.Change_Request_Index);
            }
        }

        private void ValidateChangeRequestIndex(PJCRSavePriceCostSectionDTO request)
        {
            // The null check leaves null requests to ValidateDto, so a null request is not
            // reported twice.
            if ((request != null) && (request.Change_Request_Index < 1))
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.InvalidModelState,
                    ErrorCode.InvalidChangeRequestIndex,
                    ValidationMessages.InvalidGeneric,
                    "Change Request Index"
                );
            }
        }

        private void ValidatePricingMethod(PJCRSavePriceCostSectionDTO request)
        {
            // The type check runs before the change check, and both can report for the same
            // request.
            ValidatePricingMethodType(request);
            ValidatePricingMethodChange(request);
        }

        private void ValidatePricingMethodChange(PJCRSavePriceCostSectionDTO request)
        {
            // GetDetailsCount is evaluated first on every call, and that is what loads _details.
            // Changing the pricing method is blocked only when the change request already has
            // lines. For example, a stored LumpSum request with three lines and a requested
            // TimeAndMaterials method reports PricingMethodMismatch, while with no lines the
            // switch passes.
            if (GetDetailsCount(request.Change_Request_Index) > 0 && request.Pricing_Method != _changeRequest.Pricing_Method)
            {
                // The two tokens are passed as new and then old, and swapped when the request asks
                // for TimeAndMaterials, so their order in the message follows the direction of the
                // switch. ReportValidationError passes the formatted text through
                // ApplyCustomDescriptions.
                string oldPricingMethod = "[672I]";
                string newPricingMethod = "[673I]";

                if (request.Pricing_Method == PricingMethod.TimeAndMaterials)
                {
                    newPricingMethod = "[672I]";
                    oldPricingMethod = "[673I]";
                }

                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.InvalidModelState,
                    ErrorCode.PricingMethodMismatch,
                    ValidationMessages.PricingMethodMismatch,
                    newPricingMethod,
                    oldPricingMethod
                );
            }
        }

        private void ValidatePricingMethodType(PJCRSavePriceCostSectionDTO request)
        {
            // Only TimeAndMaterials and LumpSum are accepted. Any other short value is reported
            // with the value itself in the message.
            if (request.Pricing_Method != PricingMethod.TimeAndMaterials && request.Pricing_Method != PricingMethod.LumpSum)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.InvalidModelState,
                    ErrorCode.InvalidPricingMethod,
                    ValidationMessages.InvalidPricingMethod,
                    request.Pricing_Method
                );
            }
        }

        private void ValidateTotalExist(PJCRSavePriceCostSectionDTO request)
        {
            // Besides checking existence, this sets _total, which the entry point returns as an
            // out value. A missing total is filed as ShowAfterSave rather than InvalidModelState.
            ReadTotal(request.Change_Request_Index);
        }

        private void ValidateDetails(PJCRSavePriceCostSectionDTO request)
        {
            // Deleted lines are checked before added or changed ones. Both passes search _details,
            // which the pricing method check has already loaded.
            ValidateDeletedDetails(request);
            ValidateAddedOrChangedDetails(request);
        }

        private void ValidateAddedOrChangedDetails(PJCRSavePriceCostSectionDTO request)
        {
            // Existing lines (positive index) get the index, presence and time stamp checks, and
            // new lines skip them. Every line, new or existing, then goes through the type, cost
            // code, category, contract item and commitment checks, and each of these can add its
            // own error for the same line.
            request.DetailsChangedAdded?.ForEach(detail =>
            {
                if (detail.Change_Request_Detail_Index > 0)
                {
                    ValidateDetail(detail.Change_Request_Detail_Index, detail.CRDetailDateTimeStamp, PJCRSavePriceCostSectionErrorDTO.ErrorType.Altered);
                }

                ValidateDetailType(detail, request.Pricing_Method);
                ValidateCostCode(detail, request.Pricing_Method);
                ValidateCategory(detail, request.Pricing_Method);
                ValidateContractItem(detail, request.Pricing_Method);
                ValidateCommitment(detail);
                ValidateCommitmentCO(detail);
            });
        }

        private void ValidateDetailType(PJDCRDetailItemDTO detailDTO, short pricingMethod)
        {
            // A line must be PriceAndCost or Cost, and a Cost-only line is refused on a LumpSum
            // change request. Cost under TimeAndMaterials passes, Cost under LumpSum fails, and
            // any other type fails under either method.
            if ((detailDTO.Type != ChangeRequestDetailType.PriceAndCost &&
                detailDTO.Type != ChangeRequestDetailType.Cost) ||
                (detailDTO.Type == ChangeRequestDetailType.Cost && pricingMethod == PricingMethod.LumpSum)
               )
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index,
                    detailDTO.Sequence,
                    ErrorCode.InvalidChangeRequestDetailType,
                    ValidationMessages.InvalidPricingGridLineType,
                    detailDTO.Type
                );
            }
        }

        private void ValidateDeletedDetails(PJCRSavePriceCostSectionDTO request)
        {
            // Each deleted line gets the full index, presence and stamp check, then is compared
            // with the changed list for duplicates.
            request.DetailsDeleted?.ForEach(detail =>
            {
                ValidateDetail(detail.Change_Request_Detail_Index, detail.CRDetailDateTimeStamp, PJCRSavePriceCostSectionErrorDTO.ErrorType.Deleted);

                ValidateDuplicateDetail(request, detail.Change_Request_Detail_Index);
            });

        }

        /// <summary>
        /// Matches any added or changed line with the same index as the deleted one. The error is
        /// placed at the changed line's index and sequence.
        /// </summary>
        private void ValidateDuplicateDetail(PJCRSavePriceCostSectionDTO request, double deletedDetailIndex)
        {
            PJDCRDetailItemDTO changedItem = request.DetailsChangedAdded?.FirstOrDefault(d => d.Change_Request_Detail_Index == deletedDetailIndex);
            if (changedItem != null)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    PJCRSavePriceCostSectionErrorDTO.ErrorType.Altered,
                    changedItem.Change_Request_Detail_Index,
                    changedItem.Sequence,
                    ErrorCode.DuplicateChangeRequestDetail,
                    "Deletion and update of same pricing grid line {0} is not allowed.",
                    deletedDetailIndex
                );
            }
        }

        private void ValidateDetailIndex(double detailIndex, PJCRSavePriceCostSectionErrorDTO.ErrorType errorType)
        {
            // Same range rule as for add-ons: any index below 1 is rejected and reported with
            // sequence 0.
            if (detailIndex < 1)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    errorType,
                    detailIndex,
                    0,
                    ErrorCode.InvalidChangeRequestDetailIndex,
                    ValidationMessages.InvalidGeneric,
                    "Change Request Detail Index"
                );
            }
        }

        private PJChangeRequestDetail ValidateDetailExistence(double detailIndex, PJCRSavePriceCostSectionErrorDTO.ErrorType errorType)
        {
            // The lookup is skipped for non-positive indexes, so only the range error is reported
            // for them.
            return (detailIndex > 0) ? ReadDetail(detailIndex, errorType) : null;
        }

        private void ValidateDetailTimeStamp(PJChangeRequestDetail detail, DateTime detailTimeStamp, PJCRSavePriceCostSectionErrorDTO.ErrorType errorType)
        {
            // Exact DateTime comparison with the stored line. Any difference means the line
            // changed after it was read.
            if ((detail != null) && (detail.DateTimeStamp != detailTimeStamp))
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    errorType,
                    detail.Change_Request_Detail_Index,
                    detail.Sequence,
                    ErrorCode.ChangeRequestDetailConcurrency,
                    ValidationMessages.CRDConcurrencyError,
                    detail.Change_Request_Detail_Index
                );
            }
        }

        /// <summary>
        /// Same three-step pattern as ValidateAddOn, using the detail list and the detail error
        /// codes.
        /// </summary>
        private void ValidateDetail(double detailIndex, DateTime detailTimeStamp, PJCRSavePriceCostSectionErrorDTO.ErrorType errorType)
        {
            ValidateDetailIndex(detailIndex, errorType);
            PJChangeRequestDetail detail = ValidateDetailExistence(detailIndex, errorType);
            ValidateDetailTimeStamp(detail, detailTimeStamp, errorType);
        }

        private void ValidateCostCode(PJDCRDetailItemDTO detailDTO, short pricingMethod)
        {
            // Applies only once the estimate status is past NotIssued and the line has no cost
            // code. Which amounts count depends on the pricing method. The labor amount counts
            // only for LumpSum and the single Cost amount only for TimeAndMaterials. Material,
            // equipment, subcontract, other and overhead amounts count under either method. So a
            // TimeAndMaterials line with Material_Cost 10 is reported, but one with only
            // Labor_Cost 10 is not.
            if (_changeRequest.Estimate_Status > ChangeRequestStatus.NotIssued && string.IsNullOrEmpty(detailDTO.Cost_Code))
            {
                if ((pricingMethod == PricingMethod.LumpSum && detailDTO.Labor_Cost != 0) ||
                    detailDTO.Material_Cost != 0 || detailDTO.Equipment_Cost != 0 ||
                    detailDTO.Subcontract_Cost != 0 || detailDTO.Other_Cost != 0 || detailDTO.Overhead_Cost != 0 ||
                    (pricingMethod == PricingMethod.TimeAndMaterials && detailDTO.Cost != 0))
                {
                    ReportValidationError(
                        PJCRSavePriceCostSectionErrorDTO.ErrorCategory.InvalidModelState,
                        GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index,
                        detailDTO.Sequence,
                        ErrorCode.EstimatesAreAlreadySent,
                        ValidationMessages.EstimatesAlreadySent
                    );
                }
            }
        }

        private void ValidateCategory(PJDCRDetailItemDTO detailDTO, short pricingMethod)
        {
            // The usage setting is read once per instance and reused for every line.
            var categoryUsage = GetCategoryUsage();

            // For LumpSum, only the first non-empty category is kept, in the order labor,
            // material, subcontract, other, equipment, overhead. A line with material "M1" and
            // equipment "E1" is checked as "M1" alone. For TimeAndMaterials this stays null and
            // the single Category field is used instead.
            var lumpSumCategory = (pricingMethod == PricingMethod.LumpSum) ? new[]{
                detailDTO.Labor_Category, detailDTO.Material_Category, detailDTO.Subcontract_Category,
                detailDTO.Other_Category, detailDTO.Equipment_Category, detailDTO.Overhead_Category}.FirstOrDefault(a => !string.IsNullOrEmpty(a))
                : null;

            // When categories are not in use, any category supplied is an error and no further
            // category check runs. Otherwise the check for the pricing method runs, and other
            // pricing methods get no category check at all.
            if (!categoryUsage)
            {
                ValidateNoCategoryUsage(detailDTO, pricingMethod, lumpSumCategory);
                return;
            }

            if(pricingMethod == PricingMethod.TimeAndMaterials)
            {
                ValidateCategoryUsageForPricingMethodTimeAndMaterial(detailDTO);
            }
            else if(pricingMethod == PricingMethod.LumpSum)
            {
                ValidateCategoryUsageForPricingMethodLumpSum(detailDTO, lumpSumCategory);
            }
        }

        /// <summary>
        /// With a category, only that first category goes to the category validator, and an error
        /// is reported whenever the returned sequence has any element; the message variant depends
        /// on whether the line has an extra. Without a category, once the estimate status is past
        /// NotIssued, each cost bucket with a positive amount and an empty category gets its own
        /// error. A line with labor 5, overhead 3 and no categories yields two errors.
        /// </summary>
        private void ValidateCategoryUsageForPricingMethodLumpSum(PJDCRDetailItemDTO detailDTO, string lumpSumCategory)
        {
            if (!string.IsNullOrEmpty(lumpSumCategory))
            {
                // The validator result is cached per job, extra, cost code and category, so
                // identical combinations on several lines cost one call.
                if (IsCategoryExist(detailDTO.Extra, detailDTO.Cost_Code, lumpSumCategory).Any())
                {
                    if (string.IsNullOrEmpty(detailDTO.Extra))
                    {
                        ReportValidationError(
                            PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                            GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index,
                            detailDTO.Sequence,
                            ErrorCode.CategoryComboNotValidNoExtra,
                            ValidationMessages.CategoryComboNotValidNoExtra,
                            lumpSumCategory,
                            _changeRequest.Job,
                            detailDTO.Cost_Code
                        );
                    }
                    else
                    {
                        ReportValidationError(
                            PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                            GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index,
                            detailDTO.Sequence,
                            ErrorCode.CategoryComboNotValid,
                            ValidationMessages.CategoryComboNotValid,
                            lumpSumCategory,
                            _changeRequest.Job,
                            detailDTO.Extra,
                            detailDTO.Cost_Code
                        );
                    }

                }
            }
            else
            {
                // Only positive amounts require a category here, so negative amounts pass. The
                // cost code check, by contrast, reacts to any nonzero amount.
                if (_changeRequest.Estimate_Status > ChangeRequestStatus.NotIssued)
                {
                    if (string.IsNullOrEmpty(detailDTO.Labor_Category) && detailDTO.Labor_Cost > 0)
                    {
                        // The labor and equipment names are passed as custom description tokens,
                        // and the other buckets as fixed words. ReportValidationError passes the
                        // formatted text through ApplyCustomDescriptions.
                        string param = "[535I]";
                        ReportValidationError(
                            PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                            GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index,
                            detailDTO.Sequence,
                            ErrorCode.LumpSumCategoryRequired,
                            ValidationMessages.LumpSumCategoryRequired,
                            param
                        );
                    }
                    if (string.IsNullOrEmpty(detailDTO.Material_Category) && detailDTO.Material_Cost > 0)
                    {
                        ReportValidationError(
                            PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                            GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index,
                            detailDTO.Sequence,
                            ErrorCode.LumpSumCategoryRequired,
                            ValidationMessages.LumpSumCategoryRequired,
                            "Material"
                        );
                    }
                    if (string.IsNullOrEmpty(detailDTO.Equipment_Category) && detailDTO.Equipment_Cost > 0)
                    {
                        string param = "[69I]";
                        ReportValidationError(
                            PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                            GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index,
                            detailDTO.Sequence,
                            ErrorCode.LumpSumCategoryRequired,
                            ValidationMessages.LumpSumCategoryRequired,
                            param
                        );
                    }
                    if (string.IsNullOrEmpty(detailDTO.Subcontract_Category) && detailDTO.Subcontract_Cost > 0)
                    {
                        ReportValidationError(
                            PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                            GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index,
                            detailDTO.Sequence,
                            ErrorCode.LumpSumCategoryRequired,
                            ValidationMessages.LumpSumCategoryRequired,
                            "Subcontract"
                        );
                    }
                    if (string.IsNullOrEmpty(detailDTO.Other_Category) && detailDTO.Other_Cost > 0)
                    {
                        ReportValidationError(
                            PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                            GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index,
                            detailDTO.Sequence,
                            ErrorCode.LumpSumCategoryRequired,
                            ValidationMessages.LumpSumCategoryRequired,
                            "Other"
                        );
                    }
                    if (string.IsNullOrEmpty(detailDTO.Overhead_Category) && detailDTO.Overhead_Cost > 0)
                    {
                        ReportValidationError(
                            PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                            GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index,
                            detailDTO.Sequence,
                            ErrorCode.LumpSumCategoryRequired,
                            ValidationMessages.LumpSumCategoryRequired,
                            "Overhead"
                        );
                    }
                }
            }
        }

        /// <summary>
        /// With a category, a missing cost code is reported and the combination is still sent to
        /// the validator, so one line can receive both errors. Without a category, a positive Cost
        /// requires one once the estimate status is past NotIssued.
        /// </summary>
        private void ValidateCategoryUsageForPricingMethodTimeAndMaterial(PJDCRDetailItemDTO detailDTO)
        {
            if (!string.IsNullOrEmpty(detailDTO.Category))
            {
                if (string.IsNullOrEmpty(detailDTO.Cost_Code))
                {
                    ReportValidationError(
                        PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                        GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index,
                        detailDTO.Sequence,
                        ErrorCode.CategoryRequiesCostCode,
                        ValidationMessages.CategoryRequiresCostCode,
                        detailDTO.Category
                    );
                }

                if (IsCategoryExist(detailDTO.Extra, detailDTO.Cost_Code, detailDTO.Category).Any())
                {
                    if (string.IsNullOrEmpty(detailDTO.Extra))
                    {
                        ReportValidationError(
                            PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                            GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index,
                            detailDTO.Sequence,
                            ErrorCode.CategoryComboNotValidNoExtra,
                            ValidationMessages.CategoryComboNotValidNoExtra,
                            detailDTO.Category,
                            _changeRequest.Job,
                            detailDTO.Cost_Code
                        );
                    }
                    else
                    {
                        ReportValidationError(
                            PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                            GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index,
                            detailDTO.Sequence,
                            ErrorCode.CategoryComboNotValid,
                            ValidationMessages.CategoryComboNotValid,
                            detailDTO.Category,
                            _changeRequest.Job,
                            detailDTO.Extra,
                            detailDTO.Cost_Code
                        );
                    }

                }
            }
            else
            {
                if (_changeRequest.Estimate_Status > ChangeRequestStatus.NotIssued && detailDTO.Cost > 0)
                {
                    ReportValidationError(
                        PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                        GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index,
                        detailDTO.Sequence,
                        ErrorCode.CategoryRequired,
                        ValidationMessages.CategoryRequired
                    );
                }
            }
        }

        /// <summary>
        /// Looks only at the field that matters for the pricing method: the first LumpSum category,
        /// or the TimeAndMaterials Category. The error names the job.
        /// </summary>
        private void ValidateNoCategoryUsage(PJDCRDetailItemDTO detailDTO, short pricingMethod, string lumpSumCategory)
        {
            bool categoryExist = false;
            if (pricingMethod == PricingMethod.LumpSum)
            {
                if (!string.IsNullOrEmpty(lumpSumCategory))
                {
                    categoryExist = true;
                }
            }
            else if (pricingMethod == PricingMethod.TimeAndMaterials)
            {
                if (!string.IsNullOrEmpty(detailDTO.Category))
                {
                    categoryExist = true;
                }
            }

            if (categoryExist)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index,
                    detailDTO.Sequence,
                    ErrorCode.ShouldNotUseCategoryForPricingMethod,
                    ValidationMessages.ShouldNotUseCategories,
                    _changeRequest.Job
                );
            }
        }

        private bool GetCategoryUsage()
        {
            if (!_categoryUsage.HasValue)
            {
                // The settings record is read with key 0 only once. Comparing it to
                // CategoryUsage.Category yields a flag that stays fixed for this instance.
                _categoryUsage = _jcCostControlSettingsRepository.Get((short)0).Category_Usage == CategoryUsage.Category;
            }

            return _categoryUsage.Value;
        }

        private IEnumerable<string> IsCategoryExist(string extra, string costCode, string lumpSumCategory)
        {
            // string.Format writes null parts as empty text. Job J1 with no extra, cost code 100
            // and category L therefore gives the key "J1--100-L".
            string key = string.Format(CultureInfo.InvariantCulture, "{0}-{1}-{2}-{3}", new object[] { _changeRequest.Job, extra, costCode, lumpSumCategory });
            if (!_categoryCache.ContainsKey(key))
            {
                var isExist = _categoryValidator.Exists(_changeRequest.Job, extra, costCode, lumpSumCategory);
                _categoryCache.Add(key, isExist);
            }
            return _categoryCache[key];
        }

        private void ValidateDocumentContacts(PJCRSavePriceCostSectionDTO request)
        {
            // Runs after all other checks, over the same added and changed lines.
            request.DetailsChangedAdded?.ForEach(detail =>
            {
                ValidateDocumentContacts(detail);
            });
        }

        private void ValidateDocumentContacts(PJDCRDetailItemDTO detailDTO)
        {
            // Both the vendor contact and the misc contact go through the same format and
            // existence checks.
            ValidateContact(detailDTO.Vendor_Contact_ID, detailDTO);
            ValidateContact(detailDTO.Cd_Misc_Contact_ID, detailDTO);
        }

        private void ValidateContact(string contact, PJDCRDetailItemDTO detailDTO)
        {
            // Empty contacts are skipped. The existence lookup runs only when the text parses as a
            // Guid, so each contact yields at most one error.
            if (!string.IsNullOrEmpty(contact))
            {
                if (ValidateContactDataType(contact, detailDTO))
                {
                    ValidateContactForExistence(contact, detailDTO);
                }
            }
        }

        private void ValidateContactForExistence(string contact, PJDCRDetailItemDTO detailDTO)
        {
            if (!IsContactExist(contact))
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ShowAfterSave,
                    GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index,
                    detailDTO.Sequence,
                    ErrorCode.ContactNotFound,
                    ValidationMessages.ContactNotFound,
                    contact
                );
            }
        }

        private bool ValidateContactDataType(string contact, PJDCRDetailItemDTO detailDTO)
        {
            Guid contactID;
            // The parsed value is only a format check and is discarded; the repository is queried
            // with the text.
            if (!Guid.TryParse(contact, out contactID))
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ShowAfterSave,
                    GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index,
                    detailDTO.Sequence,
                    ErrorCode.InvalidContact,
                    ValidationMessages.InvalidGeneric,
                    "Contact ID"
                );
                return false;
            }
            return true;
        }

        private bool IsContactExist(string contact)
        {
            // Upper-casing with the invariant culture lets differently cased spellings of the same
            // GUID share one cache entry and one repository call. The repository receives the
            // upper-cased text.
            string key = contact.ToUpper(CultureInfo.InvariantCulture);
            if (!_contactCache.ContainsKey(key))
            {
                var isExist = _abContactRepository.Exists(key);
                _contactCache.Add(key, isExist);
            }
            return _contactCache[key];
        }

        private void ValidateContractItem(PJDCRDetailItemDTO detailDTO, short pricingMethod)
        {
            // Four contract item checks in order. The second and third share the cached item list
            // of the line's contract, so each contract is fetched at most once per instance.
            ValidateContractItemLinkedToContract(detailDTO);
            ValidateContractItemLinkedToJob(detailDTO);
            ValidateContractItemBillingType(detailDTO, pricingMethod);
            ValidateContractItemForPriceAmount(detailDTO);
        }

        private void ValidateContractItemBillingType(PJDCRDetailItemDTO detailDTO, short pricingMethod)
        {
            // Only LumpSum change requests are checked. Only the first item in the contract's list
            // is compared, using the name of the Amount billing type as text.
            if (!string.IsNullOrEmpty(detailDTO.Contract_Item) && !string.IsNullOrEmpty(detailDTO.Contract))
            {
                var contractItems = GetContractItems(detailDTO);
                if (pricingMethod == PricingMethod.LumpSum)
                {
                    if (contractItems.Count() > 0 && contractItems.First().BillingType == CNBillingTypes.Amount.ToString())
                    {
                        ReportValidationError(
                            PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                            GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index,
                            detailDTO.Sequence,
                            ErrorCode.ContractItemIncorrectBillingType,
                            ValidationMessages.ContractItemIncorrectBillingType,
                             detailDTO.Contract_Item, _changeRequest.Number
                        );
                    }
                }
            }
        }

        private void ValidateContractItemLinkedToJob(PJDCRDetailItemDTO detailDTO)
        {
            if (!string.IsNullOrEmpty(detailDTO.Contract_Item) && !string.IsNullOrEmpty(detailDTO.Contract))
            {
                // The item must appear in the list of the line's contract. If loading that list
                // failed, the cached list is empty, so this check also reports, after the
                // ContractItemNotFound error from the load.
                var isContractItemLinkedToJob = GetContractItems(detailDTO).FirstOrDefault(a => a.ContractItem == detailDTO.Contract_Item);

                if (isContractItemLinkedToJob == null)
                {
                    ReportValidationError(
                        PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                        GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index,
                        detailDTO.Sequence,
                        ErrorCode.ContractItemNotLinkedToJob,
                        ValidationMessages.ContractItemNotLinkedToJob1,
                         detailDTO.Contract_Item, _changeRequest.Job
                    );
                }
            }
        }

        private void ValidateContractItemLinkedToContract(PJDCRDetailItemDTO detailDTO)
        {
            // A contract item without a contract is reported here. The next two checks need both
            // fields and skip such lines.
            if (!string.IsNullOrEmpty(detailDTO.Contract_Item) && string.IsNullOrEmpty(detailDTO.Contract))
            {                
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index,
                    detailDTO.Sequence,
                    ErrorCode.ContractItemNoContractLinked,
                    ValidationMessages.ContractItemNoContractLinked,
                        _changeRequest.Number
                );
            }
        }

        private void ValidateContractItemForPriceAmount(PJDCRDetailItemDTO detailDTO)
        {
            // Uses the stored status: in any approved state, a line with a nonzero price must
            // carry a contract item.
            if (new List<short>() { ChangeRequestStatus.Approved, ChangeRequestStatus.ApprovedNotReleased, ChangeRequestStatus.ApprovedReleased }.Contains(_changeRequest.Status) &&
                detailDTO.Price != 0 && string.IsNullOrEmpty(detailDTO.Contract_Item))
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index,
                    detailDTO.Sequence,
                    ErrorCode.ChangeRequestMissingContractItem,
                    ValidationMessages.ChangeRequestMissingContractItem
                );
            }
        }

        /// <summary>
        /// Loads and caches the items of the line's contract. A failing load is reported as
        /// ContractItemNotFound against the line that triggered it, with the exception message in
        /// the text, and an empty list is cached. Later lines with the same contract get no repeat
        /// of that error but see no items.
        /// </summary>
        private IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetContractItems(PJDCRDetailItemDTO detailDTO)
        {
            if (!_contractItemCache.ContainsKey(detailDTO.Contract))
            {
                IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> contractItemList = null;
                try
                {
                    contractItemList = _contractItemSQLService.GetContractItems(new CNGetContractItemListDTO() { Contract = detailDTO.Contract });
                }
                catch (Exception e)
                {
                    ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index,
                    detailDTO.Sequence,
                    ErrorCode.ContractItemNotFound,
                    ValidationMessages.ContractItemNotFound,
                        detailDTO.Contract_Item, detailDTO.Contract, e.Message
                    );
                }
                // The coalescing also turns a null result from the service into an empty list, so
                // callers can enumerate without a null check.
                _contractItemCache.Add(detailDTO.Contract, contractItemList ?? Enumerable.Empty<CNC_ACTIVE__CONTRACT_ITEM_Thin>());
            }

            return _contractItemCache[detailDTO.Contract];
        }

        private void ValidateCommitment(PJDCRDetailItemDTO detailDTO)
        {
            // Runs only when both vendor and commitment are given. A commitment that can't be read
            // and a vendor mismatch report the same error. The comparison uses string.Equals,
            // which is ordinal and case-sensitive.
            if (!string.IsNullOrEmpty(detailDTO.Vendor) && !string.IsNullOrEmpty(detailDTO.Commitment))
            {
                var commitment = GetCommitment(detailDTO);
                if (commitment == null || (!commitment.Commitment.Vendor.Equals(detailDTO.Vendor)))
                {
                    ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index,
                    detailDTO.Sequence,
                    ErrorCode.CommitmentNotAssociatedWithVendor,
                    ValidationMessages.CommitmentNotAssociatedWithVendor,
                        detailDTO.Commitment, detailDTO.Vendor
                    );
                }
            }
        }

        private void ValidateCommitmentCO(PJDCRDetailItemDTO detailDTO)
        {
            // A nonzero change order index without a commitment is an error, and Math.Abs makes
            // negative indexes count as nonzero as well.
            if (string.IsNullOrEmpty(detailDTO.Commitment) && Math.Abs(detailDTO.Commitment_CO_Index) > 0)
            {
                ReportValidationError(
                PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                GetErrorType(detailDTO),
                detailDTO.Change_Request_Detail_Index,
                detailDTO.Sequence,
                ErrorCode.CommitmentNotProvidedForCO,
                ValidationMessages.CommitmentNotProvidedForCO,
                    detailDTO.Commitment, detailDTO.Commitment_CO_Index
                );
            }
            // Whenever a commitment is given, the change order is looked up by its index, even 0,
            // and must exist and belong to that commitment. Commitment "C1" with index 4 whose
            // item belongs to "C2" reports CommitmentNotAssociatedWithCO.
            if (!string.IsNullOrEmpty(detailDTO.Commitment))
            {
                var commitmentCO = GetCommitmentByCCOIndex(detailDTO.Commitment_CO_Index);

                if (commitmentCO == null || (!commitmentCO.CommitmentCOItem.Commitment.Equals(detailDTO.Commitment)))
                {
                    ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index,
                    detailDTO.Sequence,
                    ErrorCode.CommitmentNotAssociatedWithCO,
                    ValidationMessages.CommitmentNotAssociatedWithCO,
                        detailDTO.Commitment_CO_Index, detailDTO.Commitment
                    );
                }

            }
        }

        /// <summary>
        /// Cached by commitment text. A lookup that throws is reported as CommitmentNotFound and
        /// null is cached, which ValidateCommitment then also reports as not linked to the vendor.
        /// The first failing line gets two errors, and later lines with the same commitment get
        /// one.
        /// </summary>
        private JCMCommitmentBusEntity GetCommitment(PJDCRDetailItemDTO detailDTO)
        {
            if (!_jcCommitmentCache.ContainsKey(detailDTO.Commitment))
            {
                JCMCommitmentBusEntity commitment = null;
                try
                {
                    commitment = _jcCommitmentService.GetCommitment(detailDTO.Commitment);
                }
                catch (Exception e)
                {
                    ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index,
                    detailDTO.Sequence,
                    ErrorCode.CommitmentNotFound,
                    ValidationMessages.CommitmentNotFound,
                        detailDTO.Commitment, e.Message
                    );
                }
                _jcCommitmentCache.Add(detailDTO.Commitment, commitment);
            }

            return _jcCommitmentCache[detailDTO.Commitment];
        }

        /// <summary>
        /// Results, including null, are cached per index. This method catches no exceptions, so a
        /// failing lookup ends the whole validation call with that exception.
        /// </summary>
        private PJDCommitmentChangeOrderItemFullDTO GetCommitmentByCCOIndex(double ccoIndex)
        {
            if (!_pjCommitmentCache.ContainsKey(ccoIndex))
            {
                var commitmentDTO = _pjCommitmentService.GetByCCOIndex(ccoIndex);
                _pjCommitmentCache.Add(ccoIndex, commitmentDTO);
            }

            return _pjCommitmentCache[ccoIndex];
        }
        #endregion 

        #region SQL Access
        private void ReadChangeRequest(double crIndex)
        {
            // A null result is reported and leaves _changeRequest null, which makes
            // ValidateBaseRequest return false.
            _changeRequest = _pjChangeRequestRepository.GetWithLock(new PJChangeRequestKey() { Change_Request_Index = crIndex });
            if (_changeRequest is null)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.InvalidModelState,
                    ErrorCode.ChangeRequestNotFound,
                    ValidationMessages.ChangeRequestNotFound,
                    crIndex
                );
            }
        }

        private PJDAddOn ReadAddOn(double addOnIndex, PJCRSavePriceCostSectionErrorDTO.ErrorType errorType)
        {
            // Searches only the add-ons loaded for this change request, so an index outside that
            // list is reported as not found.
            PJDAddOn addOn = _addOns.FirstOrDefault(a => a.Addon_Index == addOnIndex);
            if (addOn is null)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ModificationNotPossible,
                    errorType,
                    addOnIndex,
                    0,
                    ErrorCode.AddOnNotFound,
                    ValidationMessages.GenericNotFound,
                    "AddOn",
                    addOnIndex
                );
            }
            return addOn;
        }

        private PJChangeRequestDetail ReadDetail(double detailIndex, PJCRSavePriceCostSectionErrorDTO.ErrorType errorType)
        {
            // Searches _details, which must already be loaded. Lines not read for this change
            // request index are reported as not found.
            PJChangeRequestDetail detail = _details.FirstOrDefault(d => d.Change_Request_Detail_Index == detailIndex);
            if (detail is null)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ConstraintViolation,
                    errorType,
                    detailIndex,
                    0,
                    ErrorCode.ChangeRequestDetailNotFound,
                    ValidationMessages.ChangeRequestDetailNotFound,
                    detailIndex
                );
            }
            return detail;
        }

        private int GetDetailsCount(double crIndex)
        {
            // Loads the lines on first use only, and later calls reuse the list.
            if (_details == null) ReadDetails(crIndex);
            return _details.Count();
        }

        private void ReadDetails(double crIndex)
        {
            // ToList materialises the ordered lines once, so Count and the per-line searches don't
            // query again.
            _details = _pjChangeRequestDetailRepository.GetByChangeRequestIndex(crIndex).OrderBy(d => d.Sequence).ToList();
        }

        private void ReadTotal(double crIndex)
        {
            _total = _pjChangeRequestTotalRepository.Get(new PJChangeRequestTotalKey() { Change_Request_Index = crIndex });
            if (_total is null)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ShowAfterSave,
                    ErrorCode.TotalRecordNotFound,
                    ValidationMessages.ChangeRequestTotalNotFound,
                    crIndex
                );
            }
        }

        #endregion

        #region Generic
        private static PJCRSavePriceCostSectionErrorDTO.ErrorType GetErrorType(PJDCRDetailItemDTO detailDTO)
        {
            return (detailDTO.Change_Request_Detail_Index <= 0) ? PJCRSavePriceCostSectionErrorDTO.ErrorType.Added : PJCRSavePriceCostSectionErrorDTO.ErrorType.Altered;
        }

        private void ValidateDto<T>(T request)
        {
            // Generic, so the message names the declared type of the argument, which here is
            // PJCRSavePriceCostSectionDTO.
            if (request == null)
            {
                ReportValidationError(
                    PJCRSavePriceCostSectionErrorDTO.ErrorCategory.ShowAfterSave,
                    ErrorCode.InvalidRequest,
                    ValidationMessages.NullInvalid,
                    typeof(T).Name
                );
            }
        }

        /// <summary>
        /// Header-level overload: the error carries no type, index or sequence. The message is
        /// formatted with the invariant culture, then passed through ApplyCustomDescriptions with
        /// the custom description service.
        /// </summary>
        private void ReportValidationError(PJCRSavePriceCostSectionErrorDTO.ErrorCategory category, ErrorCode errorCode, string format, params object[] args)
        {
            var message = string.Format(CultureInfo.InvariantCulture, format, args).ApplyCustomDescriptions(_customDescriptionService);
            var error = new PJCRSavePriceCostSectionErrorDTO()
            {
                Category = category,
                Code = errorCode.ToString(),
                Message = message
            };
            _errors.Add(error);
        }

        /// <summary>
        /// Report validation errors.
        /// </summary>
        /// <remarks>
        /// IMPORTANT NOTE: The back-end building of the error messages means
        /// that our selection of final message must format the result as per
        /// the mobile app.
        /// </remarks>
        private void ReportValidationError(
            PJCRSavePriceCostSectionErrorDTO.ErrorCategory category,
            PJCRSavePriceCostSectionErrorDTO.ErrorType errorType,
            double index,
            double sequence,
            ErrorCode errorCode,
            string format,
            params object[] args)
        {
            // The index and sequence stored with the error identify the add-on or grid line it
            // concerns. For range and not-found errors the sequence is 0, because no stored record
            // supplies one.
            var message = string.Format(CultureInfo.InvariantCulture, format, args).ApplyCustomDescriptions(_customDescriptionService);
            var error = new PJCRSavePriceCostSectionErrorDTO()
            {
                Category = category,
                Type = errorType,
                Index = index,
                Sequence = sequence,
                Code = errorCode.ToString(),
                Message = message
            };
            _errors.Add(error);
        }

        #endregion

        #region Errors
        /// <summary>
        /// Each error's Code is the member name from ToString, so renaming a member changes the
        /// code text placed in the error.
        /// </summary>
        private enum ErrorCode
        {
            Unknown,
            InvalidRequest,
            InvalidChangeRequestIndex,
            ChangeRequestNotFound,
            ChangeRequestConcurrency,
            InvalidPricingMethod,
            PricingMethodMismatch,
            InvalidChangeRequestStatus,
            ChangeRequestStatusUnauthorized,
            TotalRecordNotFound,
            InvalidAddOnIndex,
            AddOnNotFound,
            AddonConcurrency,
            DuplicateAddOn,
            InvalidChangeRequestDetailIndex,
            ChangeRequestDetailNotFound,
            ChangeRequestDetailConcurrency,
            DuplicateChangeRequestDetail,
            InvalidChangeRequestDetailType,
            EstimatesAreAlreadySent,
            ShouldNotUseCategoryForPricingMethod,
            CategoryRequiesCostCode,
            CategoryComboNotValidNoExtra,
            CategoryComboNotValid,
            CategoryRequired,
            LumpSumCategoryRequired,
            ContractItemNoContractLinked,
            ContractItemNotLinkedToJob,
            ContractItemIncorrectBillingType,
            ChangeRequestMissingContractItem,
            CommitmentNotAssociatedWithVendor,
            CommitmentNotProvidedForCO,
            CommitmentNotAssociatedWithCO,
            InvalidContact,
            ContactNotFound,
            CommitmentNotFound,
            ContractItemNotFound
        }
        #endregion
    }
}
