using System;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.Mobile.RolesProviderService;
using VelreLor.LicenseAdmin.Core.Interfaces;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Provides functionality to Validate PJDChangeOrderFullService
    /// </summary>
    public class PJDChangeOrderFullServiceValidator : IPJDChangeOrderFullServiceValidator
    {
        private readonly IPJChangeOrderRepository pjChangeOrderRepository;
        private readonly ICustomDescriptionService customDescriptionService;
        private readonly IRolesProviderService rolesProviderService;
        private readonly IPJJobRepository pjJobRepository;
        private readonly ICNContractRepository cNContractRepository;
        private readonly ICNContractItemRepository cNContractItemRepository;
        private readonly IMobileLicenseService mobileLicenseService;

        public PJDChangeOrderFullServiceValidator(
            IPJChangeOrderRepository pjChangeOrderRepository,
            ICustomDescriptionService customDescriptionService,
            IRolesProviderService rolesProviderService,
            IPJJobRepository pjJobRepository,
            ICNContractRepository cNContractRepository,
            ICNContractItemRepository cNContractItemRepository,
            IMobileLicenseService mobileLicenseService)
        {
            // Every dependency is required; construction fails fast rather than on first use.
            ValidateParameter.IsNotNull(pjChangeOrderRepository, nameof(pjChangeOrderRepository));
            ValidateParameter.IsNotNull(customDescriptionService, nameof(customDescriptionService));
            ValidateParameter.IsNotNull(rolesProviderService, nameof(rolesProviderService));
            ValidateParameter.IsNotNull(pjJobRepository, nameof(pjJobRepository));
            ValidateParameter.IsNotNull(cNContractRepository, nameof(cNContractRepository));
            ValidateParameter.IsNotNull(cNContractItemRepository, nameof(cNContractItemRepository));
            ValidateParameter.IsNotNull(mobileLicenseService, nameof(mobileLicenseService));

            this.pjChangeOrderRepository = pjChangeOrderRepository;
            this.customDescriptionService = customDescriptionService;
            this.rolesProviderService = rolesProviderService;
            this.pjJobRepository = pjJobRepository;
            this.cNContractRepository = cNContractRepository;
            this.cNContractItemRepository = cNContractItemRepository;
            this.mobileLicenseService = mobileLicenseService;
        }

        /// <summary>
        /// This validate function will thrown an exception if the provided change order index does not exist.
        /// </summary>
        /// <param name="coIndex"></param>
        public void ValidateGet(double coIndex)
        {
            var key = new PJChangeOrderKey { Change_Order_Index = coIndex };

            // Indexes below 1, including 0 and negatives, are rejected before any repository call.
            if (coIndex < 1)
            {
                throw new ValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.InvariantCulture, Properties.ValidationMessages.IndexIsRequired, 652)
                        .ApplyCustomDescriptions(customDescriptionService));
            }

            // The existence check runs only after the range check, so a bad index never reaches
            // the repository.
            if (!pjChangeOrderRepository.Exists(key))
            {
                throw new ValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.InvariantCulture, Properties.ValidationMessages.IndexDoesNotExist,
                            652, coIndex)
                        .ApplyCustomDescriptions(customDescriptionService));
            }
        }

        /// <summary>
        /// This Validate function will throw a ValidationException if:
        /// (1) Permission validation fails
        /// (1.1) CO without permission "Contract Control Change Orders".
        /// (1.2) CO without permission "Revise Contract Amount": ReviseContractAmount must be false and ReleaseToAccounting must be true.
        /// (1.3) CO without permissions "Release Change Orders to Accounting" and "Revise Contract Amount": the ReleaseToAccounting cannot be changed from its current value.
        /// (1.4) CO without permission "Release Change Orders to Accounting" but with "Revise Contract Amount": ReviseContractAmount or ReleaseToAccounting must be true, the ReleaseToAccounting cannot be changed, the existing CO must revise the contract amount, and the Status and Contract_Item cannot be changed from its current value.
        /// (2) If Job is null or empty, is not found or does not use change management
        /// (3) If Contract is provided but not licensed, not found or does not use change management, or ContractItem is provided but not found
        /// (4) If ReviseContractAmount is true but Status is not approved, ReleaseToAccounting is false or Number is empty
        /// (5) Concurrency validations
        /// (5.1) If the provided DateTimeStamp is valid and the existing DateTimeStamp of the CO is null or does not match it
        /// (5.2) If the existing OperatorStamp of the CO does not match the provided OperatorStamp
        /// (6) If Number is provided but already used
        /// </summary>
        /// <param name="dto"></param>
        /// <exception cref="ValidationException"></exception>
        public void ValidateSave(PJDChangeOrderSaveDTO dto)
        {
            // Null input is an argument error, not a ValidationException, so callers catching only
            // validation failures will not handle it.
            if (dto == null)
            {
                throw new ArgumentNullException(AccountingCore.Properties.ValidationMessages.PassedArgumentNull);
            }

            // This order sets which error the caller sees first. Permission failures win over data
            // errors, and the number uniqueness lookup runs last.
            ValidatePermissions(dto);
            ValidateJob(dto);
            ValidateContractFields(dto);
            ValidateReviseContractAmount(dto);

            // An index of 0 means a new order, so the existence and concurrency checks run only
            // for updates. Permissions, job and contract checks run first and apply to both cases.
            if (dto.ChangeOrderIndex != default)
            {
                ValidateChangeOrder(dto);
                ValidateConcurrency(dto);
            }

            ValidateNumber(dto);
        }

        // if the number is provided, the number must be unique
        private void ValidateNumber(PJDChangeOrderSaveDTO dto)
        {
            // A null or empty number skips the uniqueness check. Revising the contract amount
            // still requires a number, which is enforced earlier.
            if (string.IsNullOrEmpty(dto.Number))
            {
                return;
            }

            // An update that keeps the order's own number is not checked against itself.
            var existingCO = GetChangeOrder(dto.ChangeOrderIndex);
            if (existingCO != null && string.Equals(existingCO.Number, dto.Number))
            {
                return;
            }

            // Uniqueness is scoped to the job, not global.
            if (pjChangeOrderRepository.NumberDoesExist(dto.Number, dto.JobIndex))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        Properties.ValidationMessages.PJDCONumberIsAlreadyUsed, 652,
                        dto.Number)
                    .ApplyCustomDescriptions(customDescriptionService));
            }
        }

        private void ValidateChangeOrder(PJDChangeOrderSaveDTO dto)
        {
            // The order was already loaded once during the permission check; it is fetched again
            // here.
            var existingCO = GetChangeOrder(dto.ChangeOrderIndex);
            if (existingCO == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        Properties.ValidationMessages.PJDCONotFound, 652,
                        dto.ChangeOrderIndex)
                    .ApplyCustomDescriptions(customDescriptionService));
            }
        }
        
        private void ValidateReviseContractAmount(PJDChangeOrderSaveDTO dto)
        {
            if (!dto.ReviseContractAmount)
            {
                return;
            }

            // Revising the contract amount requires Status 5, ReleaseToAccounting set, and a
            // non-empty Number, checked in that order. Only the first failure is reported.
            if (dto.ReviseContractAmount && !Equals(dto.Status, (short)5))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, Properties.ValidationMessages.PJDCOReviseContractAmtAndStatusNotApproved, 652)
                    .ApplyCustomDescriptions(customDescriptionService));
            }

            if (dto.ReviseContractAmount && !dto.ReleaseToAccounting)
            {
                throw new ValidationException(Properties.ValidationMessages.PJDCOReviseContractAmtAndReleaseToAcctIsFalse);
            }

            if (dto.ReviseContractAmount && string.IsNullOrEmpty(dto.Number))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, Properties.ValidationMessages.PJDCOReviseContractAmtAndNumberIsEmpty, 652)
                    .ApplyCustomDescriptions(customDescriptionService));
            }
        }

        private void ValidateContractFields(PJDChangeOrderSaveDTO dto)
        {
            if (!string.IsNullOrEmpty(dto.Contract))
            {
                // A contract can only be attached when the current user holds both the AR and JC
                // licences. The check runs before the contract lookup, so an unlicensed user never
                // learns whether the contract exists.
                var isArLicensed = mobileLicenseService.IsMobileUserLicensed("AR", string.Empty);
                var isJcLicensed = mobileLicenseService.IsMobileUserLicensed("JC", string.Empty);

                if (!isArLicensed || !isJcLicensed)
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            Properties.ValidationMessages.PJDCOContractNotEntitled, 303)
                        .ApplyCustomDescriptions(customDescriptionService));
                }

                var contract = cNContractRepository.Get(dto.Contract);
                if (contract == null)
                {
                    throw new ValidationException(Properties.ValidationMessages.PJDCOContractNotFound);
                }
                
                if (!contract.UsePJChangeManagement)
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            Properties.ValidationMessages.PJDCOContractDoesNotUsePJChangeManagement, 303)
                        .ApplyCustomDescriptions(customDescriptionService));
                }
            }

            // The item is looked up by the pair (Contract, ContractItem). When an item is given
            // without a contract, the key carries a null or empty Contract.
            if (!string.IsNullOrEmpty(dto.ContractItem))
            {
                var contractItem = cNContractItemRepository.Get(new CNContractItemKey
                {
                    Contract = dto.Contract,
                    ContractItem = dto.ContractItem
                });

                if (contractItem == null)
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                            Properties.ValidationMessages.PJDCOContractItemNotFound, 303,
                            304, dto.ContractItem, dto.Contract)
                        .ApplyCustomDescriptions(customDescriptionService));
                }
            }
        }

        private void ValidateJob(PJDChangeOrderSaveDTO dto)
        {
            // Both the job code and its index must be present. The lookup below uses only
            // JobIndex; Job is used only in messages.
            if (string.IsNullOrEmpty(dto.Job) || dto.JobIndex == default)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        Properties.ValidationMessages.PJDCOJobIsRequired, 652)
                    .ApplyCustomDescriptions(customDescriptionService));
            }

            var job = pjJobRepository.Get(new PJJobKey
            {
                JobIndex = dto.JobIndex
            });
            
            if (job == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        Properties.ValidationMessages.PJDCOJobNotFound, dto.Job)
                    .ApplyCustomDescriptions(customDescriptionService));
            }
            
            if (!job.UsePJChangeManagement)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        Properties.ValidationMessages.PJDCOJobDoesNotUsePJChangeManagement, dto.Job, 652)
                    .ApplyCustomDescriptions(customDescriptionService));
            }
        }


        /// <summary>
        /// The three role queries run on every save, even when the first one denies access.
        /// </summary>
        private void ValidatePermissions(PJDChangeOrderSaveDTO dto)
        {
            var changeOrdersPermitted = rolesProviderService.AuthorizeForCurrentUser(
                "MP > Contract Control Change Orders");

            var releaseChangeOrdersPermitted = rolesProviderService.AuthorizeForCurrentUser(
                "MP > Contract Control Release Change Orders to Accounting");

            var reviseContractAmountPermitted = rolesProviderService.AuthorizeForCurrentUser(
                "MP > Contract Control Revise Contract Amount");

            // This loads the stored order once, up front, so every role branch compares against
            // the same snapshot. It is null for a new order (index 0), which makes the "unchanged"
            // checks pass trivially.
            var existingCO = GetChangeOrder(dto.ChangeOrderIndex);

            if (!changeOrdersPermitted)
            {
                throw new ValidationException(AccountingCore.Properties.ValidationMessages.PermissionError);
            }

            // role 1
            if (!releaseChangeOrdersPermitted && !reviseContractAmountPermitted)
            {
                if (dto.ReviseContractAmount)
                {
                    throw new ValidationException(AccountingCore.Properties.ValidationMessages.PermissionError);
                }

                // This blocks clearing the release flag on create and changing it on update. For
                // example, a user without either permission who sends ReleaseToAccounting = false
                // is always refused.
                if (!dto.ReleaseToAccounting || (existingCO != null && !Equals(dto.ReleaseToAccounting, existingCO.Release_to_Accounting)))
                {
                    throw new ValidationException(AccountingCore.Properties.ValidationMessages.PermissionError);
                }
            }

            // role 2
            if (releaseChangeOrdersPermitted && !reviseContractAmountPermitted)
            {
                if (dto.ReviseContractAmount)
                {
                    throw new ValidationException(AccountingCore.Properties.ValidationMessages.PermissionError);
                }

                if (!dto.ReleaseToAccounting)
                {
                    throw new ValidationException(AccountingCore.Properties.ValidationMessages.PermissionError);
                }
            }

            // role 3
            if (!releaseChangeOrdersPermitted && reviseContractAmountPermitted)
            {
                // Only meaningful for an existing order; on create both flags stay false, so only
                // the request's own flags are checked.
                var modified = existingCO != null && (!Equals(dto.Status, existingCO.Status)
                                                        || !string.Equals(dto.ContractItem, existingCO.Contract_Item));

                var releaseModified = existingCO != null && !Equals(dto.ReleaseToAccounting, existingCO.Release_to_Accounting);

                // With release denied but revise allowed, the save is rejected if both flags are
                // false, if the release flag differs from the stored order, or if the stored order
                // does not already revise the contract amount. When both flags are true, changing
                // Status or Contract_Item on an existing order is also rejected. Note that &&
                // binds tighter than ||, so the first clause reads as (!Revise && !Release).
                if (!dto.ReviseContractAmount && !dto.ReleaseToAccounting || (releaseModified || (existingCO != null && !existingCO.Revise_Contract_Amount)) ||
                    ((dto.ReviseContractAmount && dto.ReleaseToAccounting) && (existingCO != null && modified)))
                {
                    throw new ValidationException(AccountingCore.Properties.ValidationMessages.PermissionError);
                }
            }
        }

        private PJChangeOrder GetChangeOrder(double coIndex)
        {
            // Zero is the "new order" sentinel, so no repository call is made for it.
            if (coIndex.Equals(default(double)))
            {
                return null;
            }
            var key = new PJChangeOrderKey { Change_Order_Index = coIndex };
            return pjChangeOrderRepository.Get(key);
        }

        private void ValidateConcurrency(PJDChangeOrderSaveDTO dto)
        {
            var existingCO = GetChangeOrder(dto.ChangeOrderIndex);
            // The date and time are joined with a space and parsed with the invariant culture, as
            // PJDChangeOrderMapper writes them. If they do not parse, only the
            // operator stamp is compared. A parsed value must equal the stored DateTimeStamp
            // exactly; a null stored stamp never matches.
            if (DateTime.TryParse(string.Format(CultureInfo.InvariantCulture, "{0} {1}", dto.DateStamp, dto.TimeStamp),
                CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedDate) && !Equals(parsedDate, existingCO?.DateTimeStamp)
                                      || !string.Equals(dto.OperatorStamp, existingCO?.Operator_Stamp))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        Properties.ValidationMessages.PJDCOConcurrencyDateTimeDiffer,
                        652, existingCO.Operator_Stamp)
                    .ApplyCustomDescriptions(customDescriptionService));
            }
        }
    }
}
