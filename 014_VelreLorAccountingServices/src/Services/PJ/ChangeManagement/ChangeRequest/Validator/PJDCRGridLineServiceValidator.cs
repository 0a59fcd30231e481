/*
 * Validates pricing grid lines of a change request before they are saved or deleted. It throws
 * ValidationException for bad input and ConcurrencyException when a stored timestamp differs from
 * the one the caller sent. ValidateSaveRequest checks the line's own fields and loads the change
 * request header. It then runs private cost code, category, contract item, commitment and
 * commitment change order checks in turn, stopping at the first failure. The public existence,
 * existing-line and delete checks compare stored records against the caller's timestamps. Every
 * dependency is resolved once in the constructor and shared read-only by all methods, and most
 * messages pass through the custom description service before they are thrown.
 */
using System;
using System.Globalization;
using System.Linq;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Interfaces.Services.CN.BusinessProcess;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{
    /// <summary>
    /// A service validator for PJDCRGridLine service.
    /// </summary>
    public class PJDCRGridLineServiceValidator : IPJDCRGridLineServiceValidator
    {
        /// <summary>
        /// Repositories and services set in the constructor and never reassigned afterwards, so
        /// every method reads the same instances.
        /// </summary>
        private readonly IABContactRepository _abContactRepository;
        private readonly ICNCContractItemSQLService _cncContractItemSqlService;
        private readonly IJCCategoryServiceValidator _jcCategoryServiceValidator;
        private readonly IJCCommitmentService _jcCommitmentService;
        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJDCommitmentChangeOrderFullService _pjdCommitmentChangeOrderFullService;
        private readonly IPJDCRHeaderRepository _pjdcrHeaderRepository;
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;

        /// <summary>
        /// Constructor
        /// </summary>
        public PJDCRGridLineServiceValidator(IUnityContainer container)
        {
            // Each dependency is resolved eagerly from the Unity container, so a missing
            // registration fails when the validator is built rather than on first use.
            _abContactRepository = container.Resolve<IABContactRepository>();
            _cncContractItemSqlService = container.Resolve<ICNCContractItemSQLService>();
            _jcCategoryServiceValidator = container.Resolve<IJCCategoryServiceValidator>();
            _jcCommitmentService = container.Resolve<IJCCommitmentService>();
            _jcCostControlSettingsRepository = container.Resolve<IJCCostControlSettingsRepository>();
            _pjChangeRequestDetailRepository = container.Resolve<IPJChangeRequestDetailRepository>();
            _pjChangeRequestRepository = container.Resolve<IPJChangeRequestRepository>();
            _pjdCommitmentChangeOrderFullService = container.Resolve<IPJDCommitmentChangeOrderFullService>();
            _pjdcrHeaderRepository = container.Resolve<IPJDCRHeaderRepository>();
            _sqlCustomDescriptionService = container.Resolve<ISQLCustomDescriptionService>();
        }

        /// <summary>
        /// Validate request
        /// </summary>
        public void ValidateSaveRequest(PJDCRPricingGridLineDTO request)
        {
            // The null check comes first so that none of the later property reads can hit a null
            // request.
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.NullInvalid, typeof(PJDCRPricingGridLineDTO).Name));
            }

            // Any integer other than the Pricing and EstimateDetail enum values is rejected, and
            // the offending value is echoed in the message.
            if (request.Pricing_Method != (int)PJChangeRequestPricingMethods.Pricing &&
                request.Pricing_Method != (int)PJChangeRequestPricingMethods.EstimateDetail)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.InvalidPricingMethod,
                    request.Pricing_Method));
            }

            if (request.Type != (int)PJChangeRequestDetailTypes.ChangeOrder &&
                request.Type != (int)PJChangeRequestDetailTypes.Commitment)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.InvalidPricingGridLineType,
                    request.Type));
            }

            // A commitment line may only use the Pricing method. The Commitment plus
            // EstimateDetail combination is refused, and the line type message is reused for it.
            if (request.Type == (int)PJChangeRequestDetailTypes.Commitment &&
                request.Pricing_Method == (int)PJChangeRequestPricingMethods.EstimateDetail)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.InvalidPricingGridLineType,
                    request.Type));
            }
            // A parent change request index must be at least 1. The label in the message is the
            // result of running the bracketed token through ApplyCustomDescriptions.
            if (request.Change_Request_Index < 1)
            {
                var index = "[650I]".ApplyCustomDescriptions(_sqlCustomDescriptionService);
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.InvalidGeneric, $"{index} Index"));
            }

            // The detail index may be 0, which the existing-line check treats as a new line, but
            // it may not be negative.
            if (request.Change_Request_Detail_Index < 0)
            {
                var index = "[650I]".ApplyCustomDescriptions(_sqlCustomDescriptionService);
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                ValidationMessages.InvalidGeneric, $"{index} Detail Index"));
            }

            // The header is loaded once here and handed to the cost code and category checks,
            // which need its estimate status and job. Cost code runs first, so a missing cost code
            // is reported before any category problem.
            var header = _pjdcrHeaderRepository.Get(new PJDCRHeaderKey {Change_Request_Index = request.Change_Request_Index});
            if (header != null)
            {
                ValidateCostCode(request, header);
                ValidateCategory(request, header);
            }
            else
            {
                // When no header is found, the index the caller supplied is echoed in the
                // not-found message.
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
	            ValidationMessages.ChangeRequestNotFound.ApplyCustomDescriptions(_sqlCustomDescriptionService), request.Change_Request_Index));
            }

            // These three checks do not use the header and run only after it was found. Each one
            // throws on its first failing rule, so at most one error comes out of a call.
            ValidateContractItem(request);
            ValidateCommitment(request);
            ValidateCommitmentCO(request);
        }

        /// <summary>
        /// Checks that the stored change request and its totals exist, that the caller's stamp
        /// matches the stored one, and that the pricing method is not switched while detail lines
        /// exist. The caller loads the entity, totals and line count and passes them in.
        /// </summary>
        public void ValidateExistenceConcurrencyPricingMethod(PJDCRPricingGridLineDTO request, PJChangeRequest pjCREntity, PJChangeRequestTotal pjCRTotal, int detailLineCount)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, nameof(request)));
            }

            if (pjCREntity == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.ChangeRequestNotFound, request.Change_Request_Index).ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }

            // This is an optimistic concurrency check: any difference between the stored stamp and
            // the client's stamp raises a ConcurrencyException. The message names the change
            // request by Number, or by its index when Number is null or empty; for example, index
            // 42 with no number gives "42".
            if (pjCREntity.DateTimeStamp != request.CR_DateTimeStamp)
            {
                var errorMessage = string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.CRConcurrencyError,
                    string.IsNullOrEmpty(pjCREntity.Number)
                        ? pjCREntity.Change_Request_Index.ToString(CultureInfo.InvariantCulture)
                        : pjCREntity.Number);

                throw new ConcurrencyException(UserFacingErrorMessage(errorMessage));
            }

            // Totals are checked only after the stamp, so a stale request is reported as a
            // conflict even when its totals are also missing.
            if (pjCRTotal == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.ChangeRequestTotalNotFound,
                    request.Change_Request_Index).ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }

            // The pricing method may change only while the request has no detail lines. For
            // example, with detailLineCount 3 and a requested method that differs from the stored
            // one, the call throws; with detailLineCount 0, any switch passes.
            if (detailLineCount > 0 && request.Pricing_Method != pjCREntity.Pricing_Method)
            {
                string fromMethodResource;
                string toMethodResource;

                // The two bracketed tokens are placed in one order when the requested method is 1
                // and swapped for any other value. They reach the user through
                // UserFacingErrorMessage.
                if (request.Pricing_Method == 1)
                {
                    fromMethodResource = "[673I]";
                    toMethodResource = "[672I]";
                }
                else
                {
                    toMethodResource = "[673I]";
                    fromMethodResource = "[672I]";
                }

                var errorMessage = string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.PricingMethodMismatch,
                    fromMethodResource,
                    toMethodResource);

                throw new ValidationException(UserFacingErrorMessage(errorMessage));
            }
        }

        /// <summary>
        /// For a non-zero detail index, a missing line raises a not-found error naming the index. A
        /// stamp that differs from the caller's raises a ConcurrencyException naming the same
        /// index.
        /// </summary>
        public void ValidateExistingPricingLine(PJDCRPricingGridLineDTO request,
            PJChangeRequestDetail pjdExistingPricingLine)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, nameof(request)));
            }

            // Change Request Detail Index = 0, In this case the line will not exists, It is a new line.
            if (request.Change_Request_Detail_Index != 0)
            {
                // A non-zero index refers to a stored line, so a null line passed in by the caller
                // is reported as not found.
                if (pjdExistingPricingLine == null)
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.ChangeRequestDetailNotFound,
                        request.Change_Request_Detail_Index).ApplyCustomDescriptions(_sqlCustomDescriptionService));
                }

                if (pjdExistingPricingLine.DateTimeStamp != request.CRDetailDateTimeStamp)
                {
                    var errorMessage = string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.CRDConcurrencyError, request.Change_Request_Detail_Index);

                    throw new ConcurrencyException(UserFacingErrorMessage(errorMessage));
                }
            }

            if (pjdExistingPricingLine == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, nameof(pjdExistingPricingLine)));
            }
        }

        /// <summary>
        /// Runs the message through ApplyCustomDescriptions and then through string.Format with no
        /// arguments, so the text must hold no unfilled placeholders. A leftover "{0}" would make
        /// string.Format throw FormatException, while doubled braces collapse to single ones.
        /// </summary>
        public string UserFacingErrorMessage(string message)
        {
            message = string.Format(CultureInfo.CurrentCulture, message.ApplyCustomDescriptions(_sqlCustomDescriptionService));

            return message;
        }

        public void ValidatePricingGridLineValues(PJChangeRequestDetail pjChangeRequestDetail)
        {
        }

        /// <summary>
        /// Both contact fields are optional, so only non-empty values are checked, the vendor
        /// contact before the miscellaneous one.
        /// </summary>
        public void ValidateDocumentContactsForPricingLine(PJDCRPricingGridLineDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, nameof(request)));
            }

            if (!string.IsNullOrEmpty(request.VendorContact))
            {
                ValidateContact(request.VendorContact);
            }

            if (!string.IsNullOrEmpty(request.MiscellaneousContact))
            {
                ValidateContact(request.MiscellaneousContact);
            }
        }

        public void ValidateDeletePricingGridLineRequest(PJCRDeleteDetailDTO request)
        {
            // base case, required parameters that can't be defaulted that don't have an existing validation are null.
            if (request == null)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    nameof(request)));
            }

            // Unlike a save, a delete needs a detail index of at least 1, because it must target a
            // stored line.
            if (request.ChangeRequestDetailIndex < 1)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.InvalidGeneric,
                    "Change Request Detail Index"));
            }

            // The stored line has to exist before its parent and its stamps can be checked.
            var pjCRDEntity = _pjChangeRequestDetailRepository.Get(new PJChangeRequestDetailKey
            {
                Change_Request_Detail_Index = request.ChangeRequestDetailIndex
            });

            if (pjCRDEntity == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.ChangeRequestDetailNotFound.ApplyCustomDescriptions(_sqlCustomDescriptionService),
                    request.ChangeRequestDetailIndex));
            }

            // The parent is found through the stored line's own Change_Request_Index rather than
            // anything in the request, so the parent checked is the one the line belongs to.
            var pjCRData = _pjChangeRequestRepository.Get(new PJChangeRequestKey
            {
                Change_Request_Index = pjCRDEntity.Change_Request_Index
            });

            if (pjCRData == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.ChangeRequestNotFound.ApplyCustomDescriptions(_sqlCustomDescriptionService),
                    pjCRDEntity.Change_Request_Index));
            }

            // The parent's stamp is compared before the line's, so a stale change request is
            // reported even when the line itself is current.
            if (pjCRData.DateTimeStamp != request.ChangeRequestDateTimeStamp)
            {
                var errorMessage = string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.CRConcurrencyError,
                    string.IsNullOrEmpty(pjCRData.Number)
                        ? pjCRData.Change_Request_Index.ToString(CultureInfo.InvariantCulture)
                        : pjCRData.Number);

                throw new ConcurrencyException(UserFacingErrorMessage(errorMessage));
            }

            if (pjCRDEntity.DateTimeStamp != request.ChangeRequestDetailDateTimeStamp)
            {
                // This message is formatted directly with the detail index and does not get the
                // custom description pass used for the parent's concurrency error.
                throw new ConcurrencyException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.CRDConcurrencyError, request.ChangeRequestDetailIndex));
            }
        }

        /// <summary>
        /// Checks the contract item against the request's contract and, for EstimateDetail lines,
        /// checks its billing type. It also requires a contract item on priced lines while the
        /// header status is 5 through 7. The change request is loaded only for the Number and Job
        /// shown in messages.
        /// </summary>
        private void ValidateContractItem(PJDCRPricingGridLineDTO request)
        {
            var pjChangeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey
            {
                Change_Request_Index = request.Change_Request_Index
            });

            // An item without a contract cannot be looked up, so it is rejected before any query
            // runs.
            if (!string.IsNullOrEmpty(request.Contract_Item) && string.IsNullOrEmpty(request.Contract))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.ContractItemNoContractLinked, pjChangeRequest.Number).ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }

            if (!string.IsNullOrEmpty(request.Contract_Item))
            {
                var dbContractItems =
                    _cncContractItemSqlService.GetContractItems(new CNGetContractItemListDTO
                    {
                        Contract = request.Contract
                    });

                // Rejects when the contract returns no items, when the first returned item has a
                // null code, or when no item's code contains the requested item. The match is a
                // substring test, so a requested "10" passes against a stored "A100".
                if (!dbContractItems.Any() || dbContractItems.First().ContractItem == null ||
                    dbContractItems.FirstOrDefault(c => c.ContractItem.Contains(request.Contract_Item)) == null)
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.ContractItemNotLinkedToJob1, request.Contract_Item, pjChangeRequest.Job)
                        .ApplyCustomDescriptions(_sqlCustomDescriptionService));
                }
            }

            if (!string.IsNullOrEmpty(request.Contract_Item))
            {
                // The items are fetched a second time here for the billing type check.
                var dbContractItems =
                    _cncContractItemSqlService.GetContractItems(new CNGetContractItemListDTO
                    {
                        Contract = request.Contract
                    });

                if (request.Pricing_Method == (int)PJChangeRequestPricingMethods.EstimateDetail &&
                    dbContractItems.Any())
                {
                    // Only the first returned item's billing type is checked, not the item matched
                    // above. Under EstimateDetail, a billing type whose text contains the Time
                    // enum name is refused.
                    var selectedContractItem = dbContractItems.FirstOrDefault();

                    if (selectedContractItem.BillingType.Contains(CNBillingTypes.Time.ToString()))
                    {
                        var jobno = pjChangeRequest.Number;

                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            ValidationMessages.ContractItemIncorrectBillingType, request.Contract_Item, jobno)
                            .ApplyCustomDescriptions(_sqlCustomDescriptionService));
                    }
                }
            }

            // The header is read again here. For status 5 through 7 inclusive, any non-zero price,
            // negative included, requires a contract item.
            var pjdcrHeader = _pjdcrHeaderRepository.Get(new PJDCRHeaderKey()
            {
                Change_Request_Index = request.Change_Request_Index
            });

            if (pjdcrHeader.Status >= 5 && pjdcrHeader.Status <= 7 && request.Price != 0 && string.IsNullOrEmpty(request.Contract_Item))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.ChangeRequestMissingContractItem).ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }
        }

        private void ValidateCommitment(PJDCRPricingGridLineDTO request)
        {
            // The commitment's vendor is compared with the request's vendor only when both values
            // are given. Either one alone passes.
            if (!string.IsNullOrEmpty(request.Vendor) && !string.IsNullOrEmpty(request.Commitment))
            {
                var jcCmtRecord = _jcCommitmentService.GetCommitment(request.Commitment);

                if (!jcCmtRecord.Commitment.Vendor.Equals(request.Vendor))
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.CommitmentNotAssociatedWithVendor,
                        request.Commitment,
                        request.Vendor).ApplyCustomDescriptions(_sqlCustomDescriptionService));
                }
            }
        }

        private void ValidateCommitmentCO(PJDCRPricingGridLineDTO request)
        {
            // A non-zero commitment change order index, negative included, requires a commitment.
            if (string.IsNullOrEmpty(request.Commitment) && Math.Abs(request.Commitment_CO_Index) > 0)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.CommitmentNotProvidedForCO,
                    request.Commitment,
                    request.Commitment_CO_Index).ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }

            if (!string.IsNullOrEmpty(request.Commitment))
            {
                // With a commitment present, the change order is looked up even when its index is
                // 0. If none is found the check passes; if one is found, it must belong to the
                // requested commitment.
                var jcCmtRecordCO = _pjdCommitmentChangeOrderFullService.GetByCCOIndex(request.Commitment_CO_Index);

                if (jcCmtRecordCO != null)
                {
                    if (!jcCmtRecordCO.CommitmentCOItem.Commitment.Equals(request.Commitment))
                    {
                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            ValidationMessages.CommitmentNotAssociatedWithCO,
                            request.Commitment_CO_Index,
                            request.Commitment).ApplyCustomDescriptions(_sqlCustomDescriptionService));
                    }
                }
            }
        }

        /// <summary>
        /// Applies the category rules from the cost control settings. If the settings turn
        /// categories off, any category on the line is rejected and nothing else is checked.
        /// Otherwise, Pricing lines check their single Category and EstimateDetail lines check the
        /// first non-empty bucket category.
        /// </summary>
        private void ValidateCategory(PJDCRPricingGridLineDTO request, PJDCRHeader header)
        {
            // The settings record is read with key 0, and a Category_Usage other than 1 turns
            // categories off for this check.
            var costCode = _jcCostControlSettingsRepository.Get(0);
            bool shouldNotUseCategory = costCode.Category_Usage != 1;
            bool useCategory = false;
            string lumpSumCategory = null;

            if (request.Pricing_Method == (int) PJChangeRequestPricingMethods.EstimateDetail)
            {
                // Picks the first non-empty of the six bucket categories in the order labor,
                // material, subcontract, other, equipment, overhead. For example, an empty labor
                // category and material "M" yield "M". Only this one category is validated; other
                // filled buckets are not.
                lumpSumCategory = new[]
                {
                    request.Labor_Category, request.Material_Category, request.Subcontract_Category,
                    request.Other_Category, request.Equipment_Category, request.Overhead_Category
                }.FirstOrDefault(a => !string.IsNullOrEmpty(a));
            }


            if (shouldNotUseCategory)
            {
                if (request.Pricing_Method == (int)PJChangeRequestPricingMethods.EstimateDetail)
                {
                    if (!string.IsNullOrEmpty(lumpSumCategory))
                    {
                        useCategory = true;
                    }
                }

                else if (request.Pricing_Method == (int)PJChangeRequestPricingMethods.Pricing)
                {
                    if (!string.IsNullOrEmpty(request.Category))
                    {
                        useCategory = true;
                    }
                }

                if (useCategory)
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.ShouldNotUseCategories.ApplyCustomDescriptions(_sqlCustomDescriptionService), header.Job));
                }

                //if there are no categories, there is no need to validate them
                return;
            }

            // For Pricing lines, a category needs a cost code. A non-empty result from the
            // category validator's Exists rejects the job, extra, cost code and category
            // combination, and the message leaves out the extra when it is empty.
            if (request.Pricing_Method == (int)PJChangeRequestPricingMethods.Pricing)
            {
                if (!string.IsNullOrEmpty(request.Category))
                {
                    if (string.IsNullOrEmpty(request.Cost_Code))
                    {
                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            ValidationMessages.CategoryRequiresCostCode.ApplyCustomDescriptions(_sqlCustomDescriptionService),
                            request.Category));
                    }

                    if (_jcCategoryServiceValidator.Exists(header.Job, request.Extra, request.Cost_Code, request.Category)
                        .Any())
                    {
                        if (string.IsNullOrEmpty(request.Extra))
                        {
                            throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                                ValidationMessages.CategoryComboNotValidNoExtra.ApplyCustomDescriptions(_sqlCustomDescriptionService), request.Category,
                                header.Job, request.Cost_Code));
                        }

                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            ValidationMessages.CategoryComboNotValid.ApplyCustomDescriptions(_sqlCustomDescriptionService),
                            request.Category, header.Job, request.Extra, request.Cost_Code));
                    }
                }
                else if (header.Estimate_Status > (short)PJChangeRequestStatuses.Pending && request.Cost > 0)
                {
                    // A line without a category may not carry a positive Cost once the header's
                    // estimate status is past Pending. Zero or negative cost passes.
                    throw new ValidationException(
                        ValidationMessages.CategoryRequired.ApplyCustomDescriptions(_sqlCustomDescriptionService));
                }
            }
            else if (request.Pricing_Method == (int)PJChangeRequestPricingMethods.EstimateDetail)
            {
                // The chosen bucket category gets the same combination test as a Pricing line's
                // Category, with the same choice of message depending on whether an extra is
                // given.
                if (!string.IsNullOrEmpty(lumpSumCategory) && _jcCategoryServiceValidator
                    .Exists(header.Job, request.Extra, request.Cost_Code, lumpSumCategory).Any())
                {
                    if (string.IsNullOrEmpty(request.Extra))
                    {
                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            ValidationMessages.CategoryComboNotValidNoExtra.ApplyCustomDescriptions(_sqlCustomDescriptionService), lumpSumCategory, header.Job,
                            request.Cost_Code));
                    }

                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.CategoryComboNotValid.ApplyCustomDescriptions(_sqlCustomDescriptionService),
                        lumpSumCategory, header.Job, request.Extra, request.Cost_Code));
                }

                // if it is lump-sum, and there is no category, it cannot cost anything
                if (string.IsNullOrEmpty(lumpSumCategory) &&
                    header.Estimate_Status > (short)PJChangeRequestStatuses.Pending)
                {
                    // This block runs only when all six categories are empty, so each test comes
                    // down to its cost being positive. The first positive bucket in the order
                    // labor, material, equipment, subcontract, other, overhead names the error.
                    // Labor and equipment use bracketed tokens passed through
                    // ApplyCustomDescriptions; the other buckets use plain words.
                    if (string.IsNullOrEmpty(request.Labor_Category) && request.Labor_Cost > 0)
                    {
                        string labor = "[535I]";

                        throw new ValidationException(
                            string.Format(CultureInfo.InvariantCulture, ValidationMessages.LumpSumCategoryRequired,
                                labor).ApplyCustomDescriptions(_sqlCustomDescriptionService));
                    }

                    if (string.IsNullOrEmpty(request.Material_Category) && request.Material_Cost > 0)
                    {
                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            ValidationMessages.LumpSumCategoryRequired,
                            "Material").ApplyCustomDescriptions(_sqlCustomDescriptionService));
                    }

                    if (string.IsNullOrEmpty(request.Equipment_Category) && request.Equipment_Cost > 0)
                    {
                        string equipment = "[69I]";

                        throw new ValidationException(
                            string.Format(CultureInfo.InvariantCulture, ValidationMessages.LumpSumCategoryRequired,
                                equipment).ApplyCustomDescriptions(_sqlCustomDescriptionService));
                    }

                    if (string.IsNullOrEmpty(request.Subcontract_Category) && request.Subcontract_Cost > 0)
                    {
                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            ValidationMessages.LumpSumCategoryRequired,
                            "Subcontract").ApplyCustomDescriptions(_sqlCustomDescriptionService));
                    }

                    if (string.IsNullOrEmpty(request.Other_Category) && request.Other_Cost > 0)
                    {
                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            ValidationMessages.LumpSumCategoryRequired,
                            "Other").ApplyCustomDescriptions(_sqlCustomDescriptionService));
                    }

                    if (string.IsNullOrEmpty(request.Overhead_Category) && request.Overhead_Cost > 0)
                    {
                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            ValidationMessages.LumpSumCategoryRequired,
                            "Overhead").ApplyCustomDescriptions(_sqlCustomDescriptionService));
                    }
                }
            }
        }

        /// <summary>
        /// Once the header's estimate status passes Pending, a line with no cost code may not carry
        /// cost. Labor cost counts only for EstimateDetail and Cost only for Pricing, while
        /// material, equipment, subcontract, other and overhead cost count for either method. Any
        /// non-zero value, negative included, triggers the error; for example, a Pricing line with
        /// an empty cost code and Material_Cost 5 is rejected.
        /// </summary>
        private void ValidateCostCode(PJDCRPricingGridLineDTO request, PJDCRHeader header)
        {
            if (header.Estimate_Status > (short)PJChangeRequestStatuses.Pending)
            {
                if (string.IsNullOrEmpty(request.Cost_Code))
                {
                    if ((request.Pricing_Method == (int)PJChangeRequestPricingMethods.EstimateDetail &&
                         request.Labor_Cost != 0) ||
                        (request.Material_Cost != 0) ||
                        (request.Equipment_Cost != 0) ||
                        (request.Subcontract_Cost != 0) ||
                        (request.Other_Cost != 0) ||
                        (request.Overhead_Cost != 0) ||
                        (request.Pricing_Method == (int)PJChangeRequestPricingMethods.Pricing && request.Cost != 0))
                    {
                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            ValidationMessages.EstimatesAlreadySent.ApplyCustomDescriptions(_sqlCustomDescriptionService)));
                    }
                }
            }
        }

        /// <summary>
        /// A contact must parse as a Guid in any format Guid.TryParse accepts and must then exist
        /// in the contact repository. The repository is queried with the invariant upper-case form
        /// of the original text, so "abc..." becomes "ABC..." and any braces or hyphens are kept as
        /// typed.
        /// </summary>
        private void ValidateContact(string contact)
        {
            Guid result;
            if (!Guid.TryParse(contact, out result))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Contact ID"));
            }
            if (!_abContactRepository.Exists(contact.ToUpper(CultureInfo.InvariantCulture)))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ContactNotFound, contact).ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }
        }
    }
}
