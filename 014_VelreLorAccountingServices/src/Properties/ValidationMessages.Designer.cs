using System.Globalization;
using System.Resources;

namespace VelreLor.AccountingServices.Properties
{
    /// <summary>
    /// A strongly typed resource class for looking up the texts of ValidationMessages.resx.
    /// </summary>
    public static class ValidationMessages
    {
        private static ResourceManager _resourceManager;
        private static CultureInfo _resourceCulture;

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("VelreLor.AccountingServices.Properties.ValidationMessages", typeof(ValidationMessages).Assembly);
                }
                return _resourceManager;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all resource lookups.
        /// </summary>
        public static CultureInfo Culture
        {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        /// <summary>
        /// Looks up a localized string similar to AB company invalid send via field.
        /// </summary>
        public static string ABCompanyInvalidSendViaField
        {
            get { return ResourceManager.GetString("ABCompanyInvalidSendViaField", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to AB contact invalid or does not exist.
        /// </summary>
        public static string ABContactInvalidOrDoesNotExist
        {
            get { return ResourceManager.GetString("ABContactInvalidOrDoesNotExist", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to AB contact type match failure: {0}, {1}.
        /// </summary>
        public static string ABContactTypeMatchFailure
        {
            get { return ResourceManager.GetString("ABContactTypeMatchFailure", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to AB person invalid send via field.
        /// </summary>
        public static string ABPersonInvalidSendViaField
        {
            get { return ResourceManager.GetString("ABPersonInvalidSendViaField", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Add on concurrency error: {0}.
        /// </summary>
        public static string AddOnConcurrencyError
        {
            get { return ResourceManager.GetString("AddOnConcurrencyError", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to CR concurrency error: {0}.
        /// </summary>
        public static string CRConcurrencyError
        {
            get { return ResourceManager.GetString("CRConcurrencyError", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to CRD concurrency error: {0}.
        /// </summary>
        public static string CRDConcurrencyError
        {
            get { return ResourceManager.GetString("CRDConcurrencyError", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to CRD index required CO index CR index supplied.
        /// </summary>
        public static string CRDIndexRequiredCOIndexCRIndexSupplied
        {
            get { return ResourceManager.GetString("CRDIndexRequiredCOIndexCRIndexSupplied", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to CR edit permission error.
        /// </summary>
        public static string CREditPermissionError
        {
            get { return ResourceManager.GetString("CREditPermissionError", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to CR number already exist.
        /// </summary>
        public static string CRNumberAlreadyExist
        {
            get { return ResourceManager.GetString("CRNumberAlreadyExist", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Cannot update contract as CR linked to CO.
        /// </summary>
        public static string CannotUpdateContractAsCRLinkedToCO
        {
            get { return ResourceManager.GetString("CannotUpdateContractAsCRLinkedToCO", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Cant load crystal design: {0}.
        /// </summary>
        public static string CantLoadCrystalDesign
        {
            get { return ResourceManager.GetString("CantLoadCrystalDesign", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Capitals required: {0}.
        /// </summary>
        public static string CapitalsRequired
        {
            get { return ResourceManager.GetString("CapitalsRequired", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Categories not used for company.
        /// </summary>
        public static string CategoriesNotUsedForCompany
        {
            get { return ResourceManager.GetString("CategoriesNotUsedForCompany", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Categories not used for company not custom.
        /// </summary>
        public static string CategoriesNotUsedForCompanyNotCustom
        {
            get { return ResourceManager.GetString("CategoriesNotUsedForCompanyNotCustom", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Category already exists: {0}.
        /// </summary>
        public static string CategoryAlreadyExists
        {
            get { return ResourceManager.GetString("CategoryAlreadyExists", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Category combo not valid: {0}, {1}, {2}, {3}.
        /// </summary>
        public static string CategoryComboNotValid
        {
            get { return ResourceManager.GetString("CategoryComboNotValid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Category combo not valid no extra: {0}, {1}, {2}.
        /// </summary>
        public static string CategoryComboNotValidNoExtra
        {
            get { return ResourceManager.GetString("CategoryComboNotValidNoExtra", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Category does not exist for job cost code: {0}, {1}, {2}, {3}, {4}, {5}.
        /// </summary>
        public static string CategoryDoesNotExistForJobCostCode
        {
            get { return ResourceManager.GetString("CategoryDoesNotExistForJobCostCode", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Category does not exist for job extra cost code: {0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}.
        /// </summary>
        public static string CategoryDoesNotExistForJobExtraCostCode
        {
            get { return ResourceManager.GetString("CategoryDoesNotExistForJobExtraCostCode", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Category extra not valid: {0}, {1}, {2}, {3}.
        /// </summary>
        public static string CategoryExtraNotValid
        {
            get { return ResourceManager.GetString("CategoryExtraNotValid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Category not valid: {0}, {1}, {2}.
        /// </summary>
        public static string CategoryNotValid
        {
            get { return ResourceManager.GetString("CategoryNotValid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Category required.
        /// </summary>
        public static string CategoryRequired
        {
            get { return ResourceManager.GetString("CategoryRequired", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Category requires cost code: {0}.
        /// </summary>
        public static string CategoryRequiresCostCode
        {
            get { return ResourceManager.GetString("CategoryRequiresCostCode", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Change request detail not found: {0}.
        /// </summary>
        public static string ChangeRequestDetailNotFound
        {
            get { return ResourceManager.GetString("ChangeRequestDetailNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Change request index invalid: {0}.
        /// </summary>
        public static string ChangeRequestIndexInvalid
        {
            get { return ResourceManager.GetString("ChangeRequestIndexInvalid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Change request linked to change order.
        /// </summary>
        public static string ChangeRequestLinkedToChangeOrder
        {
            get { return ResourceManager.GetString("ChangeRequestLinkedToChangeOrder", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Change request missing contract item.
        /// </summary>
        public static string ChangeRequestMissingContractItem
        {
            get { return ResourceManager.GetString("ChangeRequestMissingContractItem", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Change request no CO linked.
        /// </summary>
        public static string ChangeRequestNoCOLinked
        {
            get { return ResourceManager.GetString("ChangeRequestNoCOLinked", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Change request not found: {0}.
        /// </summary>
        public static string ChangeRequestNotFound
        {
            get { return ResourceManager.GetString("ChangeRequestNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Change request not linked to contract.
        /// </summary>
        public static string ChangeRequestNotLinkedToContract
        {
            get { return ResourceManager.GetString("ChangeRequestNotLinkedToContract", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Change request number already exists for job: {0}.
        /// </summary>
        public static string ChangeRequestNumberAlreadyExistsForJob
        {
            get { return ResourceManager.GetString("ChangeRequestNumberAlreadyExistsForJob", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Change request status invalid.
        /// </summary>
        public static string ChangeRequestStatusInvalid
        {
            get { return ResourceManager.GetString("ChangeRequestStatusInvalid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Change request total not found: {0}.
        /// </summary>
        public static string ChangeRequestTotalNotFound
        {
            get { return ResourceManager.GetString("ChangeRequestTotalNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Commitment not associated with CO: {0}, {1}.
        /// </summary>
        public static string CommitmentNotAssociatedWithCO
        {
            get { return ResourceManager.GetString("CommitmentNotAssociatedWithCO", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Commitment not associated with vendor: {0}, {1}.
        /// </summary>
        public static string CommitmentNotAssociatedWithVendor
        {
            get { return ResourceManager.GetString("CommitmentNotAssociatedWithVendor", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Commitment not found.
        /// </summary>
        public static string CommitmentNotFound
        {
            get { return ResourceManager.GetString("CommitmentNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Commitment not provided for CO: {0}, {1}.
        /// </summary>
        public static string CommitmentNotProvidedForCO
        {
            get { return ResourceManager.GetString("CommitmentNotProvidedForCO", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Concurrency deleted or not found: {0}.
        /// </summary>
        public static string ConcurrencyDeletedOrNotFound
        {
            get { return ResourceManager.GetString("ConcurrencyDeletedOrNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Concurrency field report: {0}.
        /// </summary>
        public static string ConcurrencyFieldReport
        {
            get { return ResourceManager.GetString("ConcurrencyFieldReport", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Concurrency generic: {0}.
        /// </summary>
        public static string ConcurrencyGeneric
        {
            get { return ResourceManager.GetString("ConcurrencyGeneric", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Concurrency RFI.
        /// </summary>
        public static string ConcurrencyRFI
        {
            get { return ResourceManager.GetString("ConcurrencyRFI", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Concurrency record locked: {0}.
        /// </summary>
        public static string ConcurrencyRecordLocked
        {
            get { return ResourceManager.GetString("ConcurrencyRecordLocked", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contact does not exist.
        /// </summary>
        public static string ContactDoesNotExist
        {
            get { return ResourceManager.GetString("ContactDoesNotExist", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contact not found: {0}.
        /// </summary>
        public static string ContactNotFound
        {
            get { return ResourceManager.GetString("ContactNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract item already exist: {0}, {1}.
        /// </summary>
        public static string ContractItemAlreadyExist
        {
            get { return ResourceManager.GetString("ContractItemAlreadyExist", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract item billing type incorrect.
        /// </summary>
        public static string ContractItemBillingTypeIncorrect
        {
            get { return ResourceManager.GetString("ContractItemBillingTypeIncorrect", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract item incorrect billing type: {0}, {1}.
        /// </summary>
        public static string ContractItemIncorrectBillingType
        {
            get { return ResourceManager.GetString("ContractItemIncorrectBillingType", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract item linked to CO: {0}, {1}.
        /// </summary>
        public static string ContractItemLinkedToCO
        {
            get { return ResourceManager.GetString("ContractItemLinkedToCO", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract item no contract linked: {0}.
        /// </summary>
        public static string ContractItemNoContractLinked
        {
            get { return ResourceManager.GetString("ContractItemNoContractLinked", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract item not approved.
        /// </summary>
        public static string ContractItemNotApproved
        {
            get { return ResourceManager.GetString("ContractItemNotApproved", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract item not found.
        /// </summary>
        public static string ContractItemNotFound
        {
            get { return ResourceManager.GetString("ContractItemNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract item not linked to job.
        /// </summary>
        public static string ContractItemNotLinkedToJob
        {
            get { return ResourceManager.GetString("ContractItemNotLinkedToJob", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract item not linked to job1: {0}, {1}.
        /// </summary>
        public static string ContractItemNotLinkedToJob1
        {
            get { return ResourceManager.GetString("ContractItemNotLinkedToJob1", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract job uses billing method quick bill.
        /// </summary>
        public static string ContractJobUsesBillingMethodQuickBill
        {
            get { return ResourceManager.GetString("ContractJobUsesBillingMethodQuickBill", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract not linked to job.
        /// </summary>
        public static string ContractNotLinkedToJob
        {
            get { return ResourceManager.GetString("ContractNotLinkedToJob", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Contract uses PJ change management.
        /// </summary>
        public static string ContractUsesPJChangeManagement
        {
            get { return ResourceManager.GetString("ContractUsesPJChangeManagement", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Cost code extra not valid: {0}, {1}, {2}.
        /// </summary>
        public static string CostCodeExtraNotValid
        {
            get { return ResourceManager.GetString("CostCodeExtraNotValid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Cost code not valid: {0}, {1}.
        /// </summary>
        public static string CostCodeNotValid
        {
            get { return ResourceManager.GetString("CostCodeNotValid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Custom desc field invalid: {0}, {1}.
        /// </summary>
        public static string CustomDescFieldInvalid
        {
            get { return ResourceManager.GetString("CustomDescFieldInvalid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Custom desc field required: {0}.
        /// </summary>
        public static string CustomDescFieldRequired
        {
            get { return ResourceManager.GetString("CustomDescFieldRequired", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Custom list empty: {0}.
        /// </summary>
        public static string CustomListEmpty
        {
            get { return ResourceManager.GetString("CustomListEmpty", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Delete CCO no permission.
        /// </summary>
        public static string DeleteCCONoPermission
        {
            get { return ResourceManager.GetString("DeleteCCONoPermission", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Delete RFI change request in use: {0}.
        /// </summary>
        public static string DeleteRFIChangeRequestInUse
        {
            get { return ResourceManager.GetString("DeleteRFIChangeRequestInUse", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Does not exist: {0}.
        /// </summary>
        public static string DoesNotExist
        {
            get { return ResourceManager.GetString("DoesNotExist", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Does not exist in: {0}, {1}.
        /// </summary>
        public static string DoesNotExistIn
        {
            get { return ResourceManager.GetString("DoesNotExistIn", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Estimates already sent.
        /// </summary>
        public static string EstimatesAlreadySent
        {
            get { return ResourceManager.GetString("EstimatesAlreadySent", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Extra not valid for job.
        /// </summary>
        public static string ExtraNotValidForJob
        {
            get { return ResourceManager.GetString("ExtraNotValidForJob", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Extras tracking not enabled.
        /// </summary>
        public static string ExtrasTrackingNotEnabled
        {
            get { return ResourceManager.GetString("ExtrasTrackingNotEnabled", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Field report already finalized.
        /// </summary>
        public static string FieldReportAlreadyFinalized
        {
            get { return ResourceManager.GetString("FieldReportAlreadyFinalized", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Field report does not exist.
        /// </summary>
        public static string FieldReportDoesNotExist
        {
            get { return ResourceManager.GetString("FieldReportDoesNotExist", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Field report finalize payroll times sent.
        /// </summary>
        public static string FieldReportFinalizePayrollTimesSent
        {
            get { return ResourceManager.GetString("FieldReportFinalizePayrollTimesSent", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Field report finalize user permission.
        /// </summary>
        public static string FieldReportFinalizeUserPermission
        {
            get { return ResourceManager.GetString("FieldReportFinalizeUserPermission", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Field report unfinalize.
        /// </summary>
        public static string FieldReportUnfinalize
        {
            get { return ResourceManager.GetString("FieldReportUnfinalize", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Field required format not met: {0}, {1}.
        /// </summary>
        public static string FieldRequiredFormatNotMet
        {
            get { return ResourceManager.GetString("FieldRequiredFormatNotMet", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to File extension required.
        /// </summary>
        public static string FileExtensionRequired
        {
            get { return ResourceManager.GetString("FileExtensionRequired", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Finalized field report.
        /// </summary>
        public static string FinalizedFieldReport
        {
            get { return ResourceManager.GetString("FinalizedFieldReport", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Generic not exist: {0}, {1}.
        /// </summary>
        public static string GenericNotExist
        {
            get { return ResourceManager.GetString("GenericNotExist", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Generic not found: {0}, {1}.
        /// </summary>
        public static string GenericNotFound
        {
            get { return ResourceManager.GetString("GenericNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Index does not exist: {0}, {1}.
        /// </summary>
        public static string IndexDoesNotExist
        {
            get { return ResourceManager.GetString("IndexDoesNotExist", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Index is required: {0}.
        /// </summary>
        public static string IndexIsRequired
        {
            get { return ResourceManager.GetString("IndexIsRequired", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid: {0}, {1}.
        /// </summary>
        public static string Invalid
        {
            get { return ResourceManager.GetString("Invalid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid CCO status.
        /// </summary>
        public static string InvalidCCOStatus
        {
            get { return ResourceManager.GetString("InvalidCCOStatus", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid change request: {0}.
        /// </summary>
        public static string InvalidChangeRequest
        {
            get { return ResourceManager.GetString("InvalidChangeRequest", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid change request index: {0}, {1}.
        /// </summary>
        public static string InvalidChangeRequestIndex
        {
            get { return ResourceManager.GetString("InvalidChangeRequestIndex", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid contact.
        /// </summary>
        public static string InvalidContact
        {
            get { return ResourceManager.GetString("InvalidContact", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid contact quantity: {0}.
        /// </summary>
        public static string InvalidContactQuantity
        {
            get { return ResourceManager.GetString("InvalidContactQuantity", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid contact usage: {0}, {1}.
        /// </summary>
        public static string InvalidContactUsage
        {
            get { return ResourceManager.GetString("InvalidContactUsage", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid contacts.
        /// </summary>
        public static string InvalidContacts
        {
            get { return ResourceManager.GetString("InvalidContacts", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid contract: {0}.
        /// </summary>
        public static string InvalidContract
        {
            get { return ResourceManager.GetString("InvalidContract", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid contract custom description: {0}.
        /// </summary>
        public static string InvalidContractCustomDescription
        {
            get { return ResourceManager.GetString("InvalidContractCustomDescription", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid contract item custom description: {0}.
        /// </summary>
        public static string InvalidContractItemCustomDescription
        {
            get { return ResourceManager.GetString("InvalidContractItemCustomDescription", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid cr misc contact.
        /// </summary>
        public static string InvalidCrMiscContact
        {
            get { return ResourceManager.GetString("InvalidCrMiscContact", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid document: {0}.
        /// </summary>
        public static string InvalidDocument
        {
            get { return ResourceManager.GetString("InvalidDocument", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid equipment.
        /// </summary>
        public static string InvalidEquipment
        {
            get { return ResourceManager.GetString("InvalidEquipment", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid event.
        /// </summary>
        public static string InvalidEvent
        {
            get { return ResourceManager.GetString("InvalidEvent", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid extra.
        /// </summary>
        public static string InvalidExtra
        {
            get { return ResourceManager.GetString("InvalidExtra", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid field length: {0}, {1}, {2}.
        /// </summary>
        public static string InvalidFieldLength
        {
            get { return ResourceManager.GetString("InvalidFieldLength", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid generic: {0}, {1}.
        /// </summary>
        public static string InvalidGeneric
        {
            get { return ResourceManager.GetString("InvalidGeneric", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid given by.
        /// </summary>
        public static string InvalidGivenBy
        {
            get { return ResourceManager.GetString("InvalidGivenBy", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid inbox item delete.
        /// </summary>
        public static string InvalidInboxItemDelete
        {
            get { return ResourceManager.GetString("InvalidInboxItemDelete", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid initiated by.
        /// </summary>
        public static string InvalidInitiatedBy
        {
            get { return ResourceManager.GetString("InvalidInitiatedBy", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid job: {0}.
        /// </summary>
        public static string InvalidJob
        {
            get { return ResourceManager.GetString("InvalidJob", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid job1: {0}.
        /// </summary>
        public static string InvalidJob1
        {
            get { return ResourceManager.GetString("InvalidJob1", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid journal entry.
        /// </summary>
        public static string InvalidJournalEntry
        {
            get { return ResourceManager.GetString("InvalidJournalEntry", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid key: {0}.
        /// </summary>
        public static string InvalidKey
        {
            get { return ResourceManager.GetString("InvalidKey", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid labor.
        /// </summary>
        public static string InvalidLabor
        {
            get { return ResourceManager.GetString("InvalidLabor", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid material.
        /// </summary>
        public static string InvalidMaterial
        {
            get { return ResourceManager.GetString("InvalidMaterial", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid metadata alias: {0}.
        /// </summary>
        public static string InvalidMetadataAlias
        {
            get { return ResourceManager.GetString("InvalidMetadataAlias", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid null contract: {0}.
        /// </summary>
        public static string InvalidNullContract
        {
            get { return ResourceManager.GetString("InvalidNullContract", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid or not searchable: {0}.
        /// </summary>
        public static string InvalidOrNotSearchable
        {
            get { return ResourceManager.GetString("InvalidOrNotSearchable", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid payroll time.
        /// </summary>
        public static string InvalidPayrollTime
        {
            get { return ResourceManager.GetString("InvalidPayrollTime", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid pricing grid line type: {0}.
        /// </summary>
        public static string InvalidPricingGridLineType
        {
            get { return ResourceManager.GetString("InvalidPricingGridLineType", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid pricing method: {0}.
        /// </summary>
        public static string InvalidPricingMethod
        {
            get { return ResourceManager.GetString("InvalidPricingMethod", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid property: {0}, {1}.
        /// </summary>
        public static string InvalidProperty
        {
            get { return ResourceManager.GetString("InvalidProperty", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid report.
        /// </summary>
        public static string InvalidReport
        {
            get { return ResourceManager.GetString("InvalidReport", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid source.
        /// </summary>
        public static string InvalidSource
        {
            get { return ResourceManager.GetString("InvalidSource", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid subcontractor.
        /// </summary>
        public static string InvalidSubcontractor
        {
            get { return ResourceManager.GetString("InvalidSubcontractor", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid subcontractor hrs worked.
        /// </summary>
        public static string InvalidSubcontractorHrsWorked
        {
            get { return ResourceManager.GetString("InvalidSubcontractorHrsWorked", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid type: {0}, {1}.
        /// </summary>
        public static string InvalidType
        {
            get { return ResourceManager.GetString("InvalidType", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid visitor.
        /// </summary>
        public static string InvalidVisitor
        {
            get { return ResourceManager.GetString("InvalidVisitor", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid weather site conditions.
        /// </summary>
        public static string InvalidWeatherSiteConditions
        {
            get { return ResourceManager.GetString("InvalidWeatherSiteConditions", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid work activity.
        /// </summary>
        public static string InvalidWorkActivity
        {
            get { return ResourceManager.GetString("InvalidWorkActivity", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to JC commitment no found: {0}.
        /// </summary>
        public static string JCCommitmentNoFound
        {
            get { return ResourceManager.GetString("JCCommitmentNoFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to JC job settings read error.
        /// </summary>
        public static string JCJobSettingsReadError
        {
            get { return ResourceManager.GetString("JCJobSettingsReadError", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Job and amount required CI index supplied.
        /// </summary>
        public static string JobAndAmountRequiredCIIndexSupplied
        {
            get { return ResourceManager.GetString("JobAndAmountRequiredCIIndexSupplied", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Job not found: {0}.
        /// </summary>
        public static string JobNotFound
        {
            get { return ResourceManager.GetString("JobNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Job not tracking extras: {0}.
        /// </summary>
        public static string JobNotTrackingExtras
        {
            get { return ResourceManager.GetString("JobNotTrackingExtras", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Job not valid: {0}.
        /// </summary>
        public static string JobNotValid
        {
            get { return ResourceManager.GetString("JobNotValid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Job not valid change management system.
        /// </summary>
        public static string JobNotValidChangeManagementSystem
        {
            get { return ResourceManager.GetString("JobNotValidChangeManagementSystem", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Job not valid contracts.
        /// </summary>
        public static string JobNotValidContracts
        {
            get { return ResourceManager.GetString("JobNotValidContracts", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Job required extra CC category supplied.
        /// </summary>
        public static string JobRequiredExtraCCCategorySupplied
        {
            get { return ResourceManager.GetString("JobRequiredExtraCCCategorySupplied", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Job uses JC change management.
        /// </summary>
        public static string JobUsesJCChangeManagement
        {
            get { return ResourceManager.GetString("JobUsesJCChangeManagement", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Linked CR detail not found.
        /// </summary>
        public static string LinkedCRDetailNotFound
        {
            get { return ResourceManager.GetString("LinkedCRDetailNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Lump sum category required: {0}.
        /// </summary>
        public static string LumpSumCategoryRequired
        {
            get { return ResourceManager.GetString("LumpSumCategoryRequired", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Metadata property not set: {0}, {1}.
        /// </summary>
        public static string MetadataPropertyNotSet
        {
            get { return ResourceManager.GetString("MetadataPropertyNotSet", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Negative value not allowed: {0}.
        /// </summary>
        public static string NegativeValueNotAllowed
        {
            get { return ResourceManager.GetString("NegativeValueNotAllowed", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to No customlist: {0}.
        /// </summary>
        public static string NoCustomlist
        {
            get { return ResourceManager.GetString("NoCustomlist", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to No existing contract items.
        /// </summary>
        public static string NoExistingContractItems
        {
            get { return ResourceManager.GetString("NoExistingContractItems", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to No metadata: {0}.
        /// </summary>
        public static string NoMetadata
        {
            get { return ResourceManager.GetString("NoMetadata", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to No payroll entries for send to payroll.
        /// </summary>
        public static string NoPayrollEntriesForSendToPayroll
        {
            get { return ResourceManager.GetString("NoPayrollEntriesForSendToPayroll", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to No previous field report.
        /// </summary>
        public static string NoPreviousFieldReport
        {
            get { return ResourceManager.GetString("NoPreviousFieldReport", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to No previous observations found.
        /// </summary>
        public static string NoPreviousObservationsFound
        {
            get { return ResourceManager.GetString("NoPreviousObservationsFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to No value passed.
        /// </summary>
        public static string NoValuePassed
        {
            get { return ResourceManager.GetString("NoValuePassed", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Not dual job.
        /// </summary>
        public static string NotDualJob
        {
            get { return ResourceManager.GetString("NotDualJob", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Not in custom list: {0}, {1}.
        /// </summary>
        public static string NotInCustomList
        {
            get { return ResourceManager.GetString("NotInCustomList", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Not tracking extras: {0}, {1}.
        /// </summary>
        public static string NotTrackingExtras
        {
            get { return ResourceManager.GetString("NotTrackingExtras", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Not valid: {0}.
        /// </summary>
        public static string NotValid
        {
            get { return ResourceManager.GetString("NotValid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Null invalid: {0}.
        /// </summary>
        public static string NullInvalid
        {
            get { return ResourceManager.GetString("NullInvalid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Null invalid please input: {0}.
        /// </summary>
        public static string NullInvalidPleaseInput
        {
            get { return ResourceManager.GetString("NullInvalidPleaseInput", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Order by column: {0}.
        /// </summary>
        public static string OrderByColumn
        {
            get { return ResourceManager.GetString("OrderByColumn", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Out of range: {0}.
        /// </summary>
        public static string OutOfRange
        {
            get { return ResourceManager.GetString("OutOfRange", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCO commitment not found: {0}.
        /// </summary>
        public static string PJCCOCommitmentNotFound
        {
            get { return ResourceManager.GetString("PJCCOCommitmentNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCO commitment required.
        /// </summary>
        public static string PJCCOCommitmentRequired
        {
            get { return ResourceManager.GetString("PJCCOCommitmentRequired", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCO concurrency differ: {0}.
        /// </summary>
        public static string PJCCOConcurrencyDiffer
        {
            get { return ResourceManager.GetString("PJCCOConcurrencyDiffer", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCOD concurrency differ: {0}.
        /// </summary>
        public static string PJCCODConcurrencyDiffer
        {
            get { return ResourceManager.GetString("PJCCODConcurrencyDiffer", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCOD has unit fields subcontact type.
        /// </summary>
        public static string PJCCODHasUnitFieldsSubcontactType
        {
            get { return ResourceManager.GetString("PJCCODHasUnitFieldsSubcontactType", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCOD not found.
        /// </summary>
        public static string PJCCODNotFound
        {
            get { return ResourceManager.GetString("PJCCODNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCO edit permission error.
        /// </summary>
        public static string PJCCOEditPermissionError
        {
            get { return ResourceManager.GetString("PJCCOEditPermissionError", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCO non revised commitment is not yet approved.
        /// </summary>
        public static string PJCCONonRevisedCommitmentIsNotYetApproved
        {
            get { return ResourceManager.GetString("PJCCONonRevisedCommitmentIsNotYetApproved", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCO not found.
        /// </summary>
        public static string PJCCONotFound
        {
            get { return ResourceManager.GetString("PJCCONotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCO permission error.
        /// </summary>
        public static string PJCCOPermissionError
        {
            get { return ResourceManager.GetString("PJCCOPermissionError", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCO status invalid.
        /// </summary>
        public static string PJCCOStatusInvalid
        {
            get { return ResourceManager.GetString("PJCCOStatusInvalid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCO vendor required.
        /// </summary>
        public static string PJCCOVendorRequired
        {
            get { return ResourceManager.GetString("PJCCOVendorRequired", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO concurrency date time differ: {0}, {1}.
        /// </summary>
        public static string PJDCOConcurrencyDateTimeDiffer
        {
            get { return ResourceManager.GetString("PJDCOConcurrencyDateTimeDiffer", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO contract does not use PJ change management: {0}.
        /// </summary>
        public static string PJDCOContractDoesNotUsePJChangeManagement
        {
            get { return ResourceManager.GetString("PJDCOContractDoesNotUsePJChangeManagement", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO contract item not found: {0}, {1}, {2}, {3}.
        /// </summary>
        public static string PJDCOContractItemNotFound
        {
            get { return ResourceManager.GetString("PJDCOContractItemNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO contract not entitled: {0}.
        /// </summary>
        public static string PJDCOContractNotEntitled
        {
            get { return ResourceManager.GetString("PJDCOContractNotEntitled", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO contract not found.
        /// </summary>
        public static string PJDCOContractNotFound
        {
            get { return ResourceManager.GetString("PJDCOContractNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO job does not use PJ change management: {0}, {1}.
        /// </summary>
        public static string PJDCOJobDoesNotUsePJChangeManagement
        {
            get { return ResourceManager.GetString("PJDCOJobDoesNotUsePJChangeManagement", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO job is required: {0}.
        /// </summary>
        public static string PJDCOJobIsRequired
        {
            get { return ResourceManager.GetString("PJDCOJobIsRequired", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO job not found: {0}.
        /// </summary>
        public static string PJDCOJobNotFound
        {
            get { return ResourceManager.GetString("PJDCOJobNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO not found: {0}, {1}.
        /// </summary>
        public static string PJDCONotFound
        {
            get { return ResourceManager.GetString("PJDCONotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO number is already used: {0}, {1}.
        /// </summary>
        public static string PJDCONumberIsAlreadyUsed
        {
            get { return ResourceManager.GetString("PJDCONumberIsAlreadyUsed", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO revise contract amt and number is empty: {0}.
        /// </summary>
        public static string PJDCOReviseContractAmtAndNumberIsEmpty
        {
            get { return ResourceManager.GetString("PJDCOReviseContractAmtAndNumberIsEmpty", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO revise contract amt and release to acct is false.
        /// </summary>
        public static string PJDCOReviseContractAmtAndReleaseToAcctIsFalse
        {
            get { return ResourceManager.GetString("PJDCOReviseContractAmtAndReleaseToAcctIsFalse", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJDCO revise contract amt and status not approved: {0}.
        /// </summary>
        public static string PJDCOReviseContractAmtAndStatusNotApproved
        {
            get { return ResourceManager.GetString("PJDCOReviseContractAmtAndStatusNotApproved", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJ job must be dual job: {0}.
        /// </summary>
        public static string PJJobMustBeDualJob
        {
            get { return ResourceManager.GetString("PJJobMustBeDualJob", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Parse parameter failed: {0}, {1}.
        /// </summary>
        public static string ParseParameterFailed
        {
            get { return ResourceManager.GetString("ParseParameterFailed", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Passed argument null.
        /// </summary>
        public static string PassedArgumentNull
        {
            get { return ResourceManager.GetString("PassedArgumentNull", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Payroll time remove sent to payroll.
        /// </summary>
        public static string PayrollTimeRemoveSentToPayroll
        {
            get { return ResourceManager.GetString("PayrollTimeRemoveSentToPayroll", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Permission error.
        /// </summary>
        public static string PermissionError
        {
            get { return ResourceManager.GetString("PermissionError", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Postal code required.
        /// </summary>
        public static string PostalCodeRequired
        {
            get { return ResourceManager.GetString("PostalCodeRequired", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Pricing method mismatch: {0}, {1}.
        /// </summary>
        public static string PricingMethodMismatch
        {
            get { return ResourceManager.GetString("PricingMethodMismatch", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Property match failure: {0}, {1}, {2}.
        /// </summary>
        public static string PropertyMatchFailure
        {
            get { return ResourceManager.GetString("PropertyMatchFailure", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to RFI does not exists.
        /// </summary>
        public static string RFIDoesNotExists
        {
            get { return ResourceManager.GetString("RFIDoesNotExists", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to RFI number already exists for job: {0}.
        /// </summary>
        public static string RFINumberAlreadyExistsForJob
        {
            get { return ResourceManager.GetString("RFINumberAlreadyExistsForJob", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Readonly field: {0}, {1}, {2}.
        /// </summary>
        public static string ReadonlyField
        {
            get { return ResourceManager.GetString("ReadonlyField", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Report design not exists: {0}.
        /// </summary>
        public static string ReportDesignNotExists
        {
            get { return ResourceManager.GetString("ReportDesignNotExists", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Report group name already exist.
        /// </summary>
        public static string ReportGroupNameAlreadyExist
        {
            get { return ResourceManager.GetString("ReportGroupNameAlreadyExist", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Report group name should not exceed50 characters.
        /// </summary>
        public static string ReportGroupNameShouldNotExceed50Characters
        {
            get { return ResourceManager.GetString("ReportGroupNameShouldNotExceed50Characters", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Report group name unassigned invalid.
        /// </summary>
        public static string ReportGroupNameUnassignedInvalid
        {
            get { return ResourceManager.GetString("ReportGroupNameUnassignedInvalid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Required field: {0}.
        /// </summary>
        public static string RequiredField
        {
            get { return ResourceManager.GetString("RequiredField", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Row version differed: {0}, {1}.
        /// </summary>
        public static string RowVersionDiffered
        {
            get { return ResourceManager.GetString("RowVersionDiffered", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Send to payroll failed.
        /// </summary>
        public static string SendToPayrollFailed
        {
            get { return ResourceManager.GetString("SendToPayrollFailed", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Should not use categories: {0}.
        /// </summary>
        public static string ShouldNotUseCategories
        {
            get { return ResourceManager.GetString("ShouldNotUseCategories", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Signed value not allowed: {0}.
        /// </summary>
        public static string SignedValueNotAllowed
        {
            get { return ResourceManager.GetString("SignedValueNotAllowed", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Specify valid contact quantities.
        /// </summary>
        public static string SpecifyValidContactQuantities
        {
            get { return ResourceManager.GetString("SpecifyValidContactQuantities", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Specify valid contact usage.
        /// </summary>
        public static string SpecifyValidContactUsage
        {
            get { return ResourceManager.GetString("SpecifyValidContactUsage", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Specify valid document.
        /// </summary>
        public static string SpecifyValidDocument
        {
            get { return ResourceManager.GetString("SpecifyValidDocument", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Standard category does not exist: {0}.
        /// </summary>
        public static string StandardCategoryDoesNotExist
        {
            get { return ResourceManager.GetString("StandardCategoryDoesNotExist", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Subcontractor classification repeated.
        /// </summary>
        public static string SubcontractorClassificationRepeated
        {
            get { return ResourceManager.GetString("SubcontractorClassificationRepeated", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Unit price invalid.
        /// </summary>
        public static string UnitPriceInvalid
        {
            get { return ResourceManager.GetString("UnitPriceInvalid", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to User did not accept third party weather service disclaimer.
        /// </summary>
        public static string UserDidNotAcceptThirdPartyWeatherServiceDisclaimer
        {
            get { return ResourceManager.GetString("UserDidNotAcceptThirdPartyWeatherServiceDisclaimer", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Zero value not allowed: {0}.
        /// </summary>
        public static string ZeroValueNotAllowed
        {
            get { return ResourceManager.GetString("ZeroValueNotAllowed", _resourceCulture); }
        }
    }
}
