/*
 * Checks pricing grid line requests on change requests before they are saved or deleted. Bad input
 * raises ValidationException, and a stored timestamp that differs from the one the caller sent
 * raises ConcurrencyException. ValidateSaveRequest runs a fixed list of named rules built by
 * ValidationRuleFactory. It then runs contract item, commitment and commitment change order
 * checks, which load related records through services resolved from the Unity container. The other
 * public methods take loaded entities or indexes and compare existence, timestamps and pricing
 * method. Messages come from ValidationMessages and are passed through ApplyCustomDescriptions
 * before being thrown.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.DTO.Enum;
using ValidationMessages = VelreLor.AccountingServices.Properties.ValidationMessages;

using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules;
using VelreLor.AccountingServices.Interfaces.Services.CN.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using System.Globalization;
using SUDA = Sage.SUDA;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{
    public class PJDCRGridLineServiceValidator__Refactored : IPJDCRGridLineServiceValidator
    {

        /// <summary>
        /// Lazy makes the container resolve the service on the first read of
        /// CustomDescriptionService and reuse it afterwards; several methods below resolve it again
        /// directly instead.
        /// </summary>
        private readonly Lazy<ICustomDescriptionService> _customDescriptionService;

        public PJDCRGridLineServiceValidator__Refactored(IUnityContainer container)
        {
            Container = container;
            _customDescriptionService = new Lazy<ICustomDescriptionService>(() => Container.Resolve<ICustomDescriptionService>());
        }

        /// <summary>
        /// Every repository and service used here is resolved from this container at call time, so
        /// their registrations must be in place before any validation method runs.
        /// </summary>
        protected IUnityContainer Container { get; }
        protected ICustomDescriptionService CustomDescriptionService => _customDescriptionService.Value;


        public void ValidateSaveRequest(PJDCRPricingGridLineDTO request)
        {
            // Each name is handed to ValidationRuleFactory, which builds a validator for this
            // request. The loop stops at the first rule that returns a result, so this order
            // decides which error a request with several problems reports.
            var validationRules = new[] {
                "ValidationRuleNullParameterPJDCRPricingGridLineDTO",
                "ValidationRulePricingMethod",
                "ValidationRulePricingGridType",
                "ValidationRuleChangeRequestIndex",
                "ValidationRuleChangeRequestDetailIndex",
                "ValidationRuleNullParameterPJDCRHeader",
                "ValidationRuleGridLineCostCode",
                "ValidationRuleGridLineCategory"
            };

            var validatorFactory = new ValidationRuleFactory(Container, request);

            foreach (var rule in validationRules)
            {
                var validator = validatorFactory.Create(rule);
                // A null validator is skipped, so that name adds no check.
                if (validator != null)
                {
                    var result = validator.Validate();

                    // A null result means the rule passed; a non-null result supplies the message
                    // that is thrown.
                    if (result != null)
                    {
                        throw new ValidationException(result.Message);
                    }
                }

            }

            // These three checks run only after every named rule has passed, and each throws on
            // its own first failure.
            ValidateContractItem(request);
            ValidateCommitment(request);
            ValidateCommitmentCO(request);
        }
        /// <summary>
        /// The caller supplies the loaded change request, its totals and the count of existing
        /// detail lines. The checks run in a fixed order: request, change request existence,
        /// timestamp, totals, then pricing method.
        /// </summary>
        public void ValidateExistenceConcurrencyPricingMethod(PJDCRPricingGridLineDTO request, PJChangeRequest pjCREntity, PJChangeRequestTotal pjCRTotal, int detailLineCount)
        {
            if (request == null)
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "request"));

            if (pjCREntity == null)
            {
                var customDescriptionService = Container.Resolve<ICustomDescriptionService>();
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestNotFound, request.Change_Request_Index).ApplyCustomDescriptions(customDescriptionService));
            }

            // The request must carry the exact stamp of the stored change request. The message
            // names the change request by Number, or by its index when Number is null or empty.
            if (pjCREntity.DateTimeStamp != request.CR_DateTimeStamp)
            {
                string message = string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRConcurrencyError, string.IsNullOrEmpty(pjCREntity.Number) ? pjCREntity.Change_Request_Index.ToString(CultureInfo.InvariantCulture) : pjCREntity.Number);
                throw new ConcurrencyException(UserFacingErrorMessage(message));
            }

            if (pjCRTotal == null)
            {
                var customDescriptionService = Container.Resolve<ICustomDescriptionService>();
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestTotalNotFound, request.Change_Request_Index).ApplyCustomDescriptions(customDescriptionService));
            }

            // The pricing method can differ from the stored one only while the change request has
            // no detail lines; with a count of zero any method is accepted.
            if (detailLineCount > 0 && request.Pricing_Method != pjCREntity.Pricing_Method)
            {
                string platformPricing, locationPricing;

                // The two tokens are ordered by the requested method. For Pricing_Method 1 the
                // first argument is "[673I]" and the second "[672I]"; any other value swaps them.
                // UserFacingErrorMessage then runs the text through custom descriptions.
                if (request.Pricing_Method == 1)
                {
                    platformPricing = "[673I]";
                    locationPricing = "[672I]";
                }
                else
                {
                    locationPricing = "[673I]";
                    platformPricing = "[672I]";
                }

                string message = string.Format(
                    CultureInfo.InvariantCulture,
                    ValidationMessages.PricingMethodMismatch,
                    platformPricing,
                    locationPricing);

                throw new ValidationException(UserFacingErrorMessage(message));
            }
        }

        public void ValidateExistingPricingLine(PJDCRPricingGridLineDTO request, PJChangeRequestDetail pjdExistingPricingLine)
        {
            if (request == null)
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "request"));

            // The existing line is required even when the request has a zero detail index.
            if (pjdExistingPricingLine == null)
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "pjdExistingPricingLine"));

            // With a zero detail index no timestamp is compared, so only a nonzero index can raise
            // a concurrency error here.
            if (request.Change_Request_Detail_Index != 0)
            {
                // Concurrency check (only in Update mode)
                if (pjdExistingPricingLine.DateTimeStamp != request.CRDetailDateTimeStamp)
                {
                    string message = string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.CRDConcurrencyError,
                        request.Change_Request_Detail_Index);

                    throw new ConcurrencyException(UserFacingErrorMessage(message));
                }
            }
        }

        /// <summary>
        /// Resolves a fresh custom description service, applies it to the message and formats the
        /// result with the current culture and no arguments; callers insert their values before
        /// calling.
        /// </summary>
        public string UserFacingErrorMessage(string message)
        {
            var customDescriptionService = Container.Resolve<ICustomDescriptionService>();
            message = string.Format(CultureInfo.CurrentCulture, message.ApplyCustomDescriptions(customDescriptionService));

            return message;
        }

        public void ValidatePricingGridLineValues(PJChangeRequestDetail pjChangeRequestDetail)
        {
        }

        public void ValidateDocumentContactsForPricingLine(PJDCRPricingGridLineDTO request)
        {
            if (request == null)
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request)));

            // Each contact is checked only when present; null or empty contacts are accepted
            // without a lookup.
            if (!string.IsNullOrEmpty(request.VendorContact))
                ValidateContact(request.VendorContact);

            if (!string.IsNullOrEmpty(request.MiscellaneousContact))
                ValidateContact(request.MiscellaneousContact);
        }

        /// <summary>
        /// Validates for a delete pricing grid line request
        /// </summary>
        /// <param name="request">Request. Cannot be null</param>
        public void ValidateDeletePricingGridLineRequest(PJCRDeleteDetailDTO request)
        {
            if (request == null)
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "request"));

            // Resolved once here and used by both not-found messages below.
            var customDescriptionService = Container.Resolve<ICustomDescriptionService>();

            // Validate CRD
            if (request.ChangeRequestDetailIndex < 1)
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Change Request Detail Index"));
            // The detail record is loaded first because it supplies the index of its parent change
            // request.
            var crd = Container.Resolve<IPJChangeRequestDetailRepository>()
                               .Get(new PJChangeRequestDetailKey { Change_Request_Detail_Index = request.ChangeRequestDetailIndex });
            // Here the template goes through custom descriptions before the index is inserted.
            if (crd == null)
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestDetailNotFound.ApplyCustomDescriptions(customDescriptionService), request.ChangeRequestDetailIndex));

            // Validate CR
            var cr = Container.Resolve<IPJChangeRequestRepository>()
                              .Get(new PJChangeRequestKey { Change_Request_Index = crd.Change_Request_Index });
            // The parent change request's stamp is checked before the detail's, so when both are
            // stale the change request error is the one reported.
            if (cr == null)
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestNotFound.ApplyCustomDescriptions(customDescriptionService), crd.Change_Request_Index));
            if (cr.DateTimeStamp != request.ChangeRequestDateTimeStamp)
            {
                string message = string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRConcurrencyError, string.IsNullOrEmpty(cr.Number) ? cr.Change_Request_Index.ToString(CultureInfo.InvariantCulture) : cr.Number);
                throw new ConcurrencyException(UserFacingErrorMessage(message));
            }

            // Validate CRD concurrency
            if (crd.DateTimeStamp != request.ChangeRequestDetailDateTimeStamp)
            {
                // Unlike the change request error above, this message is thrown without going
                // through custom descriptions.
                throw new ConcurrencyException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRDConcurrencyError, request.ChangeRequestDetailIndex));
            }
        }

        /// <summary>
        /// Validates Contract Item on a Change Request.
        /// </summary>
        /// <param name="request"></param>
        private void ValidateContractItem(PJDCRPricingGridLineDTO request)
        {
            // The change request loaded here supplies the Number and Job shown in the messages
            // below.
            var pjChangeRequestService = Container.Resolve<IPJChangeRequestRepository>();
            var pjChangeRequest = pjChangeRequestService.Get(new PJChangeRequestKey { Change_Request_Index = request.Change_Request_Index });

            // A contract item needs a contract: for example, Contract_Item "A1" with an empty
            // Contract fails here.
            if (!string.IsNullOrEmpty(request.Contract_Item) && string.IsNullOrEmpty(request.Contract))
            {
                throw new ValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.ContractItemNoContractLinked, pjChangeRequest.Number)
                        .ApplyCustomDescriptions(Container.Resolve<ICustomDescriptionService>())
                );
            }

            if (!string.IsNullOrEmpty(request.Contract_Item))
            {
                var cNCContractItemService = Container.Resolve<ICNCContractItemSQLService>();
                IEnumerable<SUDA.dbo.CNC_ACTIVE__CONTRACT_ITEM_Thin> contractItemsSearched = cNCContractItemService.GetContractItems(new CNGetContractItemListDTO() { Contract = request.Contract });

                // The check passes only when the first returned item has a ContractItem and some
                // item's ContractItem contains the requested value as a substring, so with
                // Contract_Item "A1" an item "A10" matches. An empty result fails because
                // FirstOrDefault yields null.
                if (contractItemsSearched.FirstOrDefault()?.ContractItem == null || contractItemsSearched.FirstOrDefault(item => item.ContractItem.Contains(request.Contract_Item)) == null)
                {
                    throw new ValidationException(
                        string.Format(CultureInfo.InvariantCulture, ValidationMessages.ContractItemNotLinkedToJob1,
                            request.Contract_Item, pjChangeRequest.Job)
                        .ApplyCustomDescriptions(
                            CustomDescriptionService)
                    );
                }
            }

            // Any change request already linked to a change order fails here, whatever the
            // contract item value; the message shows both the change request and change order
            // numbers.
            if (pjChangeRequest.Change_Order_Index > 0)
            {
                var changeOrder = Container.Resolve<IPJChangeOrderRepository>().Get(pjChangeRequest.Change_Order_Index);
                string crNumber = pjChangeRequest.Number;
                var coNumber = changeOrder.Number;
                throw new ValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.ContractItemLinkedToCO, crNumber, coNumber)
                        .ApplyCustomDescriptions(CustomDescriptionService)
                    );
            }

            // This tests only for null, so an empty Contract_Item still reaches the billing type
            // check, which queries by the request's Contract.
            if (request.Contract_Item != null)
            {
                var cNCContractItemService = Container.Resolve<ICNCContractItemSQLService>();
                IEnumerable<SUDA.dbo.CNC_ACTIVE__CONTRACT_ITEM_Thin> contractItemsSearched = cNCContractItemService.GetContractItems(new CNGetContractItemListDTO() { Contract = request.Contract });
                // Only pricing method 1 is checked, and only the first returned item's BillingType
                // is searched for the name of CNBillingTypes.Unit.
                if (request.Pricing_Method == 1 && contractItemsSearched.Any())
                {
                    if (contractItemsSearched.First().BillingType.Contains(CNBillingTypes.Unit.ToString()))
                    {
                        throw new ValidationException(
                            string.Format(CultureInfo.InvariantCulture, ValidationMessages.ContractItemIncorrectBillingType, request.Contract_Item, pjChangeRequest.Number)
                            .ApplyCustomDescriptions(CustomDescriptionService)
                        );
                    }
                }

            }

            // Reads Status from the DCR header that has the same change request index.
            var isSubmitted = Container.Resolve<IPJDCRHeaderRepository>().Get(new PJDCRHeaderKey()
            {
                Change_Request_Index = request.Change_Request_Index
            }).Status;

            // When that status is from 5 to 7 inclusive, a nonzero Price needs a contract item. A
            // Price of 0, or a status outside that range, passes.
            if (isSubmitted >= 5 && isSubmitted <= 7 && request.Price != 0 && string.IsNullOrEmpty(request.Contract_Item))
                throw new ValidationException(
                            string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestMissingContractItem)
                            .ApplyCustomDescriptions(CustomDescriptionService)
                        );
        }

        /// <summary>
        /// Validates commitment on a Change Request.
        /// </summary>
        /// <param name="request"></param>
        private void ValidateCommitment(PJDCRPricingGridLineDTO request)
        {
            var jCService = Container.Resolve<IJCCommitmentService>();

            // When a vendor is given, the commitment named by request.Commitment is loaded and its
            // vendor must equal the request's vendor; with no vendor this lookup is skipped.
            if (!string.IsNullOrEmpty(request.Vendor) && !jCService.GetCommitment(request.Commitment).Commitment.Vendor.Equals(request.Vendor))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CommitmentNotAssociatedWithVendor, request.Commitment, request.Vendor)
                    .ApplyCustomDescriptions(CustomDescriptionService));
            }
        }

        /// <summary>
        /// Validates commitment change order on a Change Request.
        /// </summary>
        /// <param name="request"></param>
        private void ValidateCommitmentCO(PJDCRPricingGridLineDTO request)
        {
            // a commitment change order requires a commitment
            if (string.IsNullOrEmpty(request.Commitment) && Math.Abs(request.Commitment_CO_Index) > 0)
            {
                // Reached for any nonzero change order index, negatives included, when Commitment
                // is null or empty, so the message shows an empty commitment.
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CommitmentNotProvidedForCO, request.Commitment, request.Commitment_CO_Index)
                    .ApplyCustomDescriptions(CustomDescriptionService));
            }
            // the commitment change order must belong to the given commitment
            var coService = Container.Resolve<IPJDCommitmentChangeOrderFullService>();
            // Whenever a commitment is present, the lookup uses Commitment_CO_Index, including
            // when that index is 0, and the returned item's Commitment must equal the request's.
            if (!string.IsNullOrEmpty(request.Commitment) && !coService.GetByCCOIndex(request.Commitment_CO_Index).CommitmentCOItem.Commitment.Equals(request.Commitment))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CommitmentNotAssociatedWithCO, request.Commitment_CO_Index, request.Commitment)
                    .ApplyCustomDescriptions(CustomDescriptionService));
            }
        }

        private void ValidateContact(string contact)
        {
            // The contact must parse as a Guid. The existence lookup then uses the uppercase
            // invariant form of the same text, while the not-found message shows it as given.
            if (!Guid.TryParse(contact, out _))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Contact ID"));
            }

            var contactRepository = Container.Resolve<IABContactRepository>();
            if (!contactRepository.Exists(contact.ToUpper(CultureInfo.InvariantCulture)))
            {

                var customDescriptionService = Container.Resolve<ICustomDescriptionService>();
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ContactNotFound, contact).ApplyCustomDescriptions(customDescriptionService));
            }
        }
    }
}
