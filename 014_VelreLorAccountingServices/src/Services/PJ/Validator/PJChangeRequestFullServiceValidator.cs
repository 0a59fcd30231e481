/*
 * Validates requests against stored change requests before they are read, deleted or saved from
 * the detail tab, and throws at the first rule that fails. Most checks go through
 * ReportValidationError, which formats the message, applies custom descriptions and throws, so
 * each step runs only if every earlier step passed. ValidateCRDetailTabDto drives the main path:
 * it checks the DTO alone, loads the stored change request, checks concurrency and permission,
 * then checks contract, contract item and extra against job settings read once. Field and index
 * rules come from the base validator, which gets the detail metadata service and the change
 * request repository.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.AB;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Services.CN;
using VelreLor.AccountingServices.Interfaces.Services.CN.BusinessProcess;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.EQ.Validator;
using VelreLor.Mobile.RolesProviderService;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    public class PJChangeRequestFullServiceValidator :
        PJCRValidator<PJChangeRequest, PJChangeRequestKey>, IPJChangeRequestFullServiceValidator
    {
        /// <summary>
        /// Key run through the custom description service to produce the module name used in the
        /// index errors of Exist and ValidateGet.
        /// </summary>
        private const string CrModuleKeyPJCustomDescription = "[650I]";

        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJDCRChangeRequestTabRepository _pjdCRChangeRequestTabRepository;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly ICNCContractSQLService _cncContractSQLService;
        private readonly ICNCContractItemSQLService _cncContractItemSQLService;
        private readonly IJCMJobSQLService _jcmJobSQLService;
        private readonly IJCExtraService _jcExtraService;
        private readonly IABContactService _abContactService;
        private readonly IRolesProviderService _rolesProviderService;

        /// <summary>
        /// Stores the services the checks use. The base class gets the detail metadata service and
        /// the repository, and supplies MetadataDict, IsFieldValid and IsIndexValid.
        /// </summary>
        public PJChangeRequestFullServiceValidator(
            IPJChangeRequestRepository pjChangeRequestRepository,
            IPJDCRChangeRequestTabRepository pjdCRChangeRequestTabRepository,
            ICustomDescriptionService customDescriptionService,
            ICNCContractSQLService cncContractSQLService,
            ICNCContractItemSQLService cncContractItemSQLService,
            IJCMJobSQLService jcmJobSQLService,
            IJCExtraService jcExtraService,
            IABContactService abContactService,
            IPJChangeRequestDetailMetaDataService pjChangeRequestDetailMetaDataService,
            IRolesProviderService rolesProviderService)
            : base(pjChangeRequestDetailMetaDataService, pjChangeRequestRepository)
        {
            _pjChangeRequestRepository = pjChangeRequestRepository;
            _pjdCRChangeRequestTabRepository = pjdCRChangeRequestTabRepository;
            _customDescriptionService = customDescriptionService;
            _cncContractSQLService = cncContractSQLService;
            _cncContractItemSQLService = cncContractItemSQLService;
            _jcmJobSQLService = jcmJobSQLService;
            _jcExtraService = jcExtraService;
            _abContactService = abContactService;
            _rolesProviderService = rolesProviderService;
        }

        #region Interface implementation

        /// <summary>
        /// Range check first, then a lookup in the detail tab repository. The two failures throw
        /// different exceptions: ValidationException for an index below 1, and
        /// ItemNotFoundException for an index with no stored row. For example, 0.5 fails the range
        /// check, while 12 with no row is reported as not found.
        /// </summary>
        public void Exist(double index)
        {
            if (index < 1)
            {
                var module = CustomDescriptionExtensions.ApplyCustomDescriptions(
                    CrModuleKeyPJCustomDescription,
                    _customDescriptionService);

                throw new ValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, module));
            }

            var key = new PJDCRChangeRequestTabKey() { Change_Request_Index = index };
            if (!_pjdCRChangeRequestTabRepository.Exists(key))
            {
                var module = CustomDescriptionExtensions.ApplyCustomDescriptions(
                    CrModuleKeyPJCustomDescription,
                    _customDescriptionService);

                throw new ItemNotFoundException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, module));
            }
        }

        /// <summary>
        /// Checks only the range of the index and does no lookup, so 3 passes even if no change
        /// request 3 is stored. The message carries both the module name and the index.
        /// </summary>
        public void ValidateGet(double changeRequestIndex)
        {
            if (changeRequestIndex < 1)
            {
                var module = CustomDescriptionExtensions.ApplyCustomDescriptions(
                    CrModuleKeyPJCustomDescription,
                    _customDescriptionService);

                throw new ValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidChangeRequestIndex, module, changeRequestIndex));
            }
        }

        public void ValidateChangeRequestDelete(PJDChangeRequestDeleteDTO entity)
        {
            ValidateDto(entity);

            ValidateChangeRequestIndex(entity.ChangeRequestIndex);

            var changeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = entity.ChangeRequestIndex });
            // A change request that is not found passes this check. Only one whose
            // Change_Order_Index is above 0 is rejected, because it is linked to a change order.
            if (changeRequest != null && changeRequest.Change_Order_Index > 0)
            {
                ReportValidationError(ValidationMessages.ChangeRequestLinkedToChangeOrder);
            }
        }

        /// <summary>
        /// Order matters here. DTO-only checks run before any repository read. The stored entity
        /// must be loaded before its timestamp, status and job are used. Job settings are read once
        /// and shared by the contract and extra checks. Once every rule passes, the stored entity
        /// is returned to the caller.
        /// </summary>
        public PJChangeRequest ValidateCRDetailTabDto(PJDCRDetailTabDTO detailTabDto)
        {
            ValidateDto(detailTabDto);
            ValidateChangeRequestIndex(detailTabDto.Change_Request_Index);
            ValidateContact(detailTabDto);
            ValidateMetaData(detailTabDto);

            // GetChangeRequest throws when nothing is found, so crEntity is non-null from here on.
            var crEntity = GetChangeRequest(detailTabDto);
            ValidateChangeRequestTimeStamp(crEntity, detailTabDto.DateTimeStamp);
            ValidateChangeRequestStatus(crEntity);

            var jcJobSettings = GetJCJobSettings(crEntity);
            ValidateContract(detailTabDto.Contract, crEntity, jcJobSettings);
            ValidateContractItem(detailTabDto, crEntity);
            ValidateExtra(detailTabDto, crEntity, jcJobSettings);

            return crEntity;
        }

        #endregion

        #region Validate helpers

        /// <summary>
        /// Concurrency check: the DTO must carry exactly the timestamp stored on the change
        /// request, so a save based on an older read is rejected. The message names the change
        /// request by Number, or by its index when Number is empty; index 42 with no number shows
        /// "42".
        /// </summary>
        private void ValidateChangeRequestTimeStamp(PJChangeRequest crEntity, DateTime crTimeStamp)
        {
            if (crEntity.DateTimeStamp != crTimeStamp)
            {
                var crNumberOrDisplayedIndex = string.IsNullOrEmpty(crEntity.Number) ? crEntity.Change_Request_Index.ToString(CultureInfo.InvariantCulture) : crEntity.Number;
                ReportValidationError(ValidationMessages.CRConcurrencyError, crNumberOrDisplayedIndex);
            }
        }

        /// <summary>
        /// Each contact field is optional. When set, it must be a GUID naming an existing contact,
        /// and each field has its own format message.
        /// </summary>
        private void ValidateContact(PJDCRDetailTabDTO detailTabDto)
        {
            ValidateContact(detailTabDto.InitiatedBy, ValidationMessages.InvalidInitiatedBy);
            ValidateContact(detailTabDto.GivenBy, ValidationMessages.InvalidGivenBy);
            ValidateContact(detailTabDto.Cr_Misc_Contact, ValidationMessages.InvalidCrMiscContact);
        }

        private void ValidateChangeRequestStatus(PJChangeRequest crEntity)
        {
            // GetChangeRequestApprovedStatusDesc describes statuses 5, 6 and 7 as approved.
            // Editing a change request in one of these statuses needs the named role for the
            // current user; other statuses skip the role check.
            if (new short[] { 7, 6, 5 }.Contains(crEntity.Status) &&
                !_rolesProviderService.AuthorizeForCurrentUser("MP > Edit Approved Change Requests"))
            {
                ReportValidationError(ValidationMessages.CREditPermissionError,
                    crEntity.Number,
                    GetChangeRequestApprovedStatusDesc(crEntity.Status));
            }
        }

        /// <summary>
        /// Reflects over every public property of the DTO. String properties that have an entry in
        /// the base metadata dictionary are checked through IsFieldValid, except Job. Non-string
        /// properties and properties without metadata are not checked here. The first invalid field
        /// throws with its property name.
        /// </summary>
        private void ValidateMetaData(PJDCRDetailTabDTO detailTabDto)
        {
            var updateExcludeProperties = new[] { nameof(PJDCRDetailTabDTO.Job) };

            // Validate each property that exists in the MetaData dictionary and it is a string type.
            foreach (var prop in detailTabDto.GetType().GetProperties())
            {
                if (MetadataDict.ContainsKey(prop.Name) &&
                    prop.PropertyType == typeof(string) &&
                    !updateExcludeProperties.Contains(prop.Name) &&
                    !IsFieldValid(prop.Name, prop.GetValue(detailTabDto) as string))
                {
                    ReportValidationError(ValidationMessages.InvalidGeneric, prop.Name);
                }
            }
        }

        private JCM_MASTER__JOB_SETTINGS GetJCJobSettings(PJChangeRequest crEntity)
        {
            // Reads settings by the stored job, not by anything in the DTO. ReportValidationError
            // throws on null, so callers always receive settings.
            var jcJobSettings = _jcmJobSQLService.GetJobSettings(crEntity.Job);
            if (jcJobSettings == null)
            {
                ReportValidationError(ValidationMessages.JCJobSettingsReadError);
            }

            return jcJobSettings;
        }


        private PJChangeRequest GetChangeRequest(PJDCRDetailTabDTO detailTabDto)
        {
            var crEntity = _pjChangeRequestRepository.Get(new PJChangeRequestKey
            {
                Change_Request_Index = detailTabDto.Change_Request_Index
            });

            if (crEntity == null)
            {
                ReportValidationError(ValidationMessages.ChangeRequestNotFound, detailTabDto.Change_Request_Index);
            }

            return crEntity;
        }


        /// <summary>
        /// An empty extra skips both checks. Tracking is checked before the job match, so a job
        /// without tracking gets that message first.
        /// </summary>
        private void ValidateExtra(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity, JCM_MASTER__JOB_SETTINGS jcJobSettings)
        {
            if (string.IsNullOrEmpty(detailTabDto.Extra))
            {
                return;
            }

            ValidateExtraTracking(detailTabDto, crEntity, jcJobSettings);
            ValidateExtraMatchesJob(detailTabDto, crEntity);
        }

        private void ValidateExtraMatchesJob(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity)
        {
            if (!IsExtraMatchesJob(detailTabDto, crEntity))
            {
                ReportValidationError(ValidationMessages.ExtraNotValidForJob, detailTabDto.Extra, crEntity.Job);
            }
        }

        private bool IsExtraMatchesJob(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity)
        {
            // The extra must appear in the job's extra list, compared by exact string.
            return _jcExtraService.GetListForPJFByJob(crEntity.Job)
                                 .FirstOrDefault(e => e.Extra == detailTabDto.Extra) != null;
        }

        private void ValidateExtraTracking(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity, JCM_MASTER__JOB_SETTINGS jcJobSettings)
        {
            if (!IsExtrasTrackingEnabled(jcJobSettings))
            {
                ReportValidationError(ValidationMessages.ExtrasTrackingNotEnabled, crEntity.Job, detailTabDto.Extra);
            }
        }

        /// <summary>
        /// An empty contract item skips these checks, and a contract item needs a contract on the
        /// DTO. The item list is read once and shared. The linked-to-job check runs first, so a
        /// missing item gets that message rather than "not approved", which the status check would
        /// also report for a missing item.
        /// </summary>
        private void ValidateContractItem(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity)
        {
            if (string.IsNullOrEmpty(detailTabDto.Contract_Item))
            {
                return;
            }

            ValidateCRLinkedToContract(detailTabDto, crEntity);
            var contractItems = GetContractItems(detailTabDto);

            ValidateContractItemLinkedToJob(detailTabDto, crEntity, contractItems);
            ValidateContractItemBillingType(detailTabDto, crEntity, contractItems);
            ValidateContractItemStatus(detailTabDto, crEntity, contractItems);
        }

        private IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetContractItems(PJDCRDetailTabDTO detailTabDto)
        {
            // Items come from the contract on the DTO, the one being saved, not from the stored
            // contract.
            var getContractItemListDTO = new CNGetContractItemListDTO
            {
                Contract = detailTabDto.Contract,
                AllowUnitPrice = true
            };

            return _cncContractItemSQLService.GetContractItems(getContractItemListDTO);
        }

        private void ValidateContractItemStatus(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity, IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> contractItems)
        {
            // Validate if the contract item is Approved.
            if (!IsContractItemApproved(detailTabDto, crEntity, contractItems))
            {
                ReportValidationError(ValidationMessages.ContractItemNotApproved, detailTabDto.Contract_Item);
            }
        }

        private void ValidateContractItemBillingType(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity, IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> contractItems)
        {
            // Validate if the contract item billing type is correct.
            if (IsContractItemBillingTypeUnitPrice(detailTabDto, crEntity, contractItems))
            {
                ReportValidationError(ValidationMessages.ContractItemBillingTypeIncorrect, detailTabDto.Contract_Item, crEntity.Number);
            }
        }

        private void ValidateContractItemLinkedToJob(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity, IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> contractItems)
        {
            // Validate if the contract item is linked to the job specified.
            if (!IsContractItemLinkedToJob(detailTabDto, crEntity, contractItems))
            {
                ReportValidationError(ValidationMessages.ContractItemNotLinkedToJob, detailTabDto.Contract_Item, crEntity.Job);
            }
        }

        /// <summary>
        /// Status is compared to the exact text "Approved", and a missing item counts as not
        /// approved.
        /// </summary>
        private bool IsContractItemApproved(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity, IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> contractItems)
        {
            var contractItem = contractItems.FirstOrDefault(ci => ci.ContractItem == detailTabDto.Contract_Item &&
                                                                  ci.Job == crEntity.Job);
            return contractItem != null && contractItem.Status == "Approved";
        }

        /// <summary>
        /// A missing item returns false here, so only a found item whose billing type is "Unit
        /// Price" is rejected.
        /// </summary>
        private bool IsContractItemBillingTypeUnitPrice(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity, IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> contractItems)
        {
            var contractItem = contractItems.FirstOrDefault(ci => ci.ContractItem == detailTabDto.Contract_Item &&
                                                                  ci.Job == crEntity.Job);
            return contractItem != null && contractItem.BillingType == "Unit Price";
        }

        private bool IsContractItemLinkedToJob(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity, IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> contractItems)
        {
            return contractItems.FirstOrDefault(ci => ci.ContractItem == detailTabDto.Contract_Item &&
                                                      ci.Job == crEntity.Job) != null;
        }

        private void ValidateCRLinkedToContract(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity)
        {
            if (string.IsNullOrEmpty(detailTabDto.Contract))
            {
                ReportValidationError(ValidationMessages.ChangeRequestNotLinkedToContract, crEntity.Number);
            }
        }


        /// <summary>
        /// The contract checks run only when a contract is given, but the change order check always
        /// runs. So clearing the contract on a change request linked to a change order is also
        /// rejected.
        /// </summary>
        private void ValidateContract(string contract, PJChangeRequest crEntity, JCM_MASTER__JOB_SETTINGS jcJobSettings)
        {
            if (!string.IsNullOrEmpty(contract))
            {
                ValidateContractLinkToJob(contract, crEntity.Job);
                ValidateContractJobBillingMethod(jcJobSettings, crEntity.Job);
                ValidateContractUsesPJChangeManagementMethod(jcJobSettings, contract);
            }

            ValidateCRLinkedToCO(contract, crEntity);
        }

        /// <summary>
        /// Example: stored contract "A", DTO contract "B" and Change_Order_Index 3 throws. DTO
        /// contract "A" passes whatever the index, and any contract passes when the index is 0.
        /// </summary>
        private void ValidateCRLinkedToCO(string contract, PJChangeRequest crEntity)
        {
            if (contract != crEntity.Contract &&
                crEntity.Change_Order_Index != 0)
            {
                ReportValidationError(ValidationMessages.CannotUpdateContractAsCRLinkedToCO, crEntity.Number);
            }
        }

        private void ValidateContractUsesPJChangeManagementMethod(JCM_MASTER__JOB_SETTINGS jcJobSettings, string contract)
        {
            // Rejects the contract unless the job's UsePJChangeManagement setting is true.
            if (!IsContractUsesPJChangeManagementMethod(jcJobSettings))
            {
                ReportValidationError(ValidationMessages.ContractUsesPJChangeManagement, contract);
            }
        }

        private void ValidateContractJobBillingMethod(JCM_MASTER__JOB_SETTINGS jcJobSettings, string job)
        {
            if (IsContractJobUsesBillingMethodQuickBill(jcJobSettings))
            {
                ReportValidationError(ValidationMessages.ContractJobUsesBillingMethodQuickBill, job);
            }
        }

        private bool IsContractUsesPJChangeManagementMethod(JCM_MASTER__JOB_SETTINGS jcJobSettings)
        {
            // A null setting counts as false.
            return jcJobSettings.UsePJChangeManagement.HasValue && jcJobSettings.UsePJChangeManagement.Value;
        }

        private bool IsExtrasTrackingEnabled(JCM_MASTER__JOB_SETTINGS jcJobSettings)
        {
            // Exact, case-sensitive match on the job's Extras text.
            return jcJobSettings.Extras == "Tracking extras";
        }

        private bool IsContractJobUsesBillingMethodQuickBill(JCM_MASTER__JOB_SETTINGS jcJobSettings)
        {
            var billingMethodHelper = new BillingMethodHelper();
            // The billing method text is mapped through BillingMethodHelper. A result of 1 rejects
            // a job that is given a contract.
            return billingMethodHelper.StringToConstant(jcJobSettings.BillingMethod) == 1;
        }

        private void ValidateContractLinkToJob(string contract, string job)
        {
            if (!IsContractLinkedToAJob(contract, job))
            {
                ReportValidationError(ValidationMessages.ContractNotLinkedToJob, contract, job);
            }
        }

        private bool IsContractLinkedToAJob(string contract, string job)
        {
            // Searches the contracts the service returns for the job, matching the contract by
            // exact string.
            var getActiveContractByJobViewList = _cncContractSQLService.GetContractsByJob(job);

            return getActiveContractByJobViewList.FirstOrDefault(c => c.Contract == contract) != null;
        }

        /// <summary>
        /// The GUID check throws before the lookup, so the contact service only sees well-formed
        /// ids. For example, "abc" fails with the field's own message, while a well-formed GUID
        /// with no contact fails with ContactNotFound.
        /// </summary>
        private void ValidateContact(string contactId, string format)
        {
            if (string.IsNullOrEmpty(contactId))
            {
                return;
            }

            // Validate that the contact string is a GUID.
            if (!Guid.TryParse(contactId, out _))
            {
                ReportValidationError(format, contactId);
            }

            // Validate that the contact exists.
            if (_abContactService.Get(contactId) == null)
            {
                ReportValidationError(ValidationMessages.ContactNotFound, contactId);
            }
        }

        /// <summary>
        /// The message uses the static type argument, so a null PJDCRDetailTabDTO reports that type
        /// name. This throws directly rather than through ReportValidationError, so no custom
        /// descriptions are applied.
        /// </summary>
        private void ValidateDto<T>(T dto)
        {
            if (dto == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.NullInvalid, typeof(T).Name));
            }
        }

        /// <summary>
        /// Validity is decided by the base IsIndexValid rule for the Change_Request_Index field.
        /// </summary>
        private void ValidateChangeRequestIndex(double changeRequestIndex)
        {
            // Validate the raw field value.
            if (!IsIndexValid(nameof(PJChangeRequest.Change_Request_Index), changeRequestIndex))
            {
                ReportValidationError(ValidationMessages.ChangeRequestIndexInvalid, changeRequestIndex);
            }
        }

        /// <summary>
        /// Never returns; every caller relies on this to stop validation at the first failure. The
        /// message is first formatted with the invariant culture. Custom descriptions are then
        /// applied to the whole formatted text, including the inserted values.
        /// </summary>
        private void ReportValidationError(string format, params object[] args)
        {
            // Apply custom descriptions to the formatted error message.
            throw new ValidationException(
                CustomDescriptionExtensions.ApplyCustomDescriptions(string.Format(CultureInfo.InvariantCulture, format, args),
                    _customDescriptionService));
        }

        /// <summary>
        /// Only reached with statuses 5, 6 or 7 from ValidateChangeRequestStatus. Statuses 5 and 6
        /// get their own wording, and any other value, 7 here, falls through to "Approved".
        /// </summary>
        private string GetChangeRequestApprovedStatusDesc(short status)
        {
            switch (status)
            {
                case 5:
                    return "Approvd./Not released";

                case 6:
                    return "Approved/Released";

                default:
                    return "Approved";
            }
        }
        #endregion
    }
}
