/*
 * Validates a contract item before it is added. It checks in turn that the contract and item codes
 * are present, that the contract exists and the item does not, that the contract already has
 * items, and that description, billing type and job are acceptable. It then checks that the job
 * bills by contracts and matches the contract's change-management setting. Codes typed by the user
 * are unformatted and reformatted through the custom description service, then uppercased where
 * the field is all-caps, before any repository lookup. Each failure throws a ValidationException
 * after custom descriptions are applied to its message; passing validation simply returns.
 */
using Unity;
using System;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AcctgInfrastructure.Services;
using VelreLor.AccountingServices.Interfaces.Service.CN.Validator;
using VelreLor.AccountingCore.Extensions;
using VelreLor.Accounting;

namespace VelreLor.AccountingServices.Services.CN.Validator
{
    /// <summary>
    /// This class represents ContractItemValidator - validations for contract item
    /// </summary>
    [CLSCompliant(false)]
    public class CNContractItemServiceValidator : ICNContractItemServiceValidator
    {
        private readonly ICNContractRepository _cnContractRepository;
        private readonly ICNContractItemRepository _cnContractItemRepository;
        private readonly IJobAllFieldsRepository _jcJobAllFieldsRepository;
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;
        private readonly IJCMasterRepository _jcMasterRepository;
        private readonly IJCJobExtraRepository _jcJobExtraRepository;

        /// <summary>
        /// This is the constructor requires a unity container from which it can retrieve repositories and services
        /// </summary>
        /// <param name="container">Unity container of with service and repository references</param>
        public CNContractItemServiceValidator(IUnityContainer container)
        {
            // Each dependency is resolved from the container once at construction, so the
            // container must have all six interfaces registered or construction fails.
            _cnContractItemRepository = container.Resolve<ICNContractItemRepository>();
            _cnContractRepository = container.Resolve<ICNContractRepository>();
            _sqlCustomDescriptionService = container.Resolve<ISQLCustomDescriptionService>();
            _jcJobAllFieldsRepository = container.Resolve<IJobAllFieldsRepository>();
            _jcMasterRepository = container.Resolve<IJCMasterRepository>();
            _jcJobExtraRepository = container.Resolve<IJCJobExtraRepository>();
        }

        /// <summary>
        /// This method will perform validation for the given contract item DTO (non-string, i.e. raw) 
        /// to be added. 
        /// </summary> 
        /// <param name="contractItemToAdd">Contract Item DTO to be validated</param>
        /// <exception cref="ArgumentNullException">Thrown when contractItemToAdd is null</exception>
        /// <exception cref="ELNETIA300.AccountingCore.Models.ValidationException">Thrown when validation error has occurred</exception>
        public void ValidateForAdd(CNContractItemForAdd contractItemToAdd)
        {
            // Captions for the contract and contract item fields are looked up by building
            // field-code keys from the enum values; they feed only the null-field messages below.
            var contractCaption = _sqlCustomDescriptionService.GetCustomDescription("[" + (int)CNFieldCode.CONTRACT + "I]");
            var contractItemCaption = _sqlCustomDescriptionService.GetCustomDescription("[" + (int)CNFieldCode.CONTRACT + "I] [" + (int)CNFieldCode.CONTRACTITEM + "I]");
            // Every format and unformat call below passes section code 0.
            const int blankFieldCode = 0;
            // Billing types above this bound are rejected, so 6 fails the check below while 5
            // passes.
            const int highestBillingType = 5;

            if (contractItemToAdd == null)
            {
                throw new ArgumentNullException("contractItemToAdd");
            }

            if (contractItemToAdd.Contract == null)
            {
                throw new ELNETIA300.AccountingCore.Models.ValidationException(string.Format(CultureInfo.InvariantCulture,
                        ELNETIA300.AccountingServices.Properties.ValidationMessages.NullInvalid, contractCaption)
                       );
            }

            if (contractItemToAdd.ContractItem == null)
            {
                throw new ELNETIA300.AccountingCore.Models.ValidationException(string.Format(CultureInfo.InvariantCulture,
                        ELNETIA300.AccountingServices.Properties.ValidationMessages.NullInvalid, contractItemCaption)
                       );
            }

            // contract code
            var unformattedContractCode = UnformatText((int)CNFieldCode.CONTRACT, blankFieldCode, contractItemToAdd.Contract);
            // Unformatting then formatting turns user input into the stored form of the code. Any
            // exception from either step becomes a ValidationException carrying the same message.
            var contractCode = FormatText((int)CNFieldCode.CONTRACT, blankFieldCode, unformattedContractCode);

            // contract item code
            unformattedContractCode = UnformatText((int)CNFieldCode.CONTRACTITEM, blankFieldCode, contractItemToAdd.ContractItem);
            var contractItemCode = FormatText((int)CNFieldCode.CONTRACTITEM, blankFieldCode, unformattedContractCode);

            // Uppercasing comes after formatting and uses the invariant culture, so when a field
            // is all-caps the lookup key is uppercase whatever case was typed.
            if (_sqlCustomDescriptionService.GetAllCapsForField((int)CNFieldCode.CONTRACT))
            {
                contractCode = contractCode.ToUpper(CultureInfo.InvariantCulture);
            }

            if (_sqlCustomDescriptionService.GetAllCapsForField((int)CNFieldCode.CONTRACTITEM))
            {
                contractItemCode = contractItemCode.ToUpper(CultureInfo.InvariantCulture);
            }

            var contract = _cnContractRepository.Get(contractCode);
            // ThrowValidationException always throws, so after this check contract is non-null,
            // which the change-management comparison further down relies on.
            if (contract == null)
            {
                ThrowValidationException(ELNETIA300.AccountingServices.Properties.ValidationMessages.InvalidContractCustomDescription,
                    contractItemToAdd.Contract);
            }

            var contractItem = _cnContractItemRepository.Get(new CNContractItemKey { Contract = contractCode, ContractItem = contractItemCode });
            if (contractItem != null)
            {
                // The message is given the codes as typed, not the formatted ones.
                ThrowValidationException(ELNETIA300.AccountingServices.Properties.ValidationMessages.ContractItemAlreadyExist,
                    contractItemToAdd.Contract, contractItemToAdd.ContractItem);
            }


            // check if there are previous contract items
            var keyThreshold = new CNContractItemKey { Contract = contractCode, ContractItem = string.Empty };

            // The threshold key pairs the contract code with an empty item code. If the repository
            // finds no item for it, the contract is treated as having no items yet and the add is
            // refused.
            var previousContractItem = _cnContractItemRepository.GetPreviousContractItem(keyThreshold);
            if (previousContractItem == null)
            {
                ThrowValidationException(ELNETIA300.AccountingServices.Properties.ValidationMessages.NoExistingContractItems);
            }

            if (String.IsNullOrEmpty(contractItemToAdd.Description))
            {
                ThrowValidationException(
                        ELNETIA300.AccountingServices.Properties.ValidationMessages.RequiredField, "Description");
            }

            if (contractItemToAdd.BillingType > highestBillingType)
            {
                ThrowValidationException(
                                   ELNETIA300.AccountingServices.Properties.ValidationMessages.InvalidGeneric, "Billing Type");
            }



            var job = contractItemToAdd.Job;
            // Job is checked for presence only after the contract checks, so a missing contract is
            // reported before a missing job.
            if (String.IsNullOrEmpty(job))
            {
                ThrowValidationException(
                   ELNETIA300.AccountingServices.Properties.ValidationMessages.RequiredField, "Job");
            }

            // job code
            unformattedContractCode = UnformatText((int)JobFieldCode.JCJOB, blankFieldCode, job);
            var jobCode = FormatText((int)JobFieldCode.JCJOB, blankFieldCode, unformattedContractCode);

            JobAllFields jobFields = null;
            // jobCode is tested for null before the repository read; a null formatted code leaves
            // jobFields null and produces the invalid-job error.
            if (jobCode != null)
            {
                jobFields = _jcJobAllFieldsRepository.Get(jobCode);
            }

            if (jobFields == null)
            {
                ThrowValidationException(
                                  ELNETIA300.AccountingServices.Properties.ValidationMessages.InvalidJob, job);
            }

            // The helper receives only the master and job-extra repositories; the other four
            // arguments are null, and only ValidateJobExtra is called on it.
            var jcValidationHelper = new JCValidationHelper(
                   _jcMasterRepository,
                   _jcJobExtraRepository,
                   null,
                   null,
                   null,
                   null);

            string jobExtra = contractItemToAdd.Extra;

            // ValidateJobExtra takes the job code and extra by reference, so it may rewrite either
            // value.
            jcValidationHelper.ValidateJobExtra(ref jobCode, ref jobExtra);

            // The job's billing method is stored as a short and must equal the Contracts billing
            // type.
            if (jobFields.BillingMethod != (short)(BillingMethodTypes.Contracts))
            {
                ThrowValidationException(
                                  ELNETIA300.AccountingServices.Properties.ValidationMessages.JobNotValidContracts,
                                   contractItemToAdd.Job);
            }

            // A job and its contract must agree on PJ change management; for example, a job using
            // it cannot join a contract that does not.
            if (jobFields.UsePJChangeManagement != contract.UsePJChangeManagement)
            {
                ThrowValidationException(
                   ELNETIA300.AccountingServices.Properties.ValidationMessages.JobNotValidChangeManagementSystem,
                   contractItemToAdd.Job);
            }


            // A unit-only item needs a unit price; exactly 0.0 is rejected, while any other value,
            // negative included, passes.
            if (contractItemToAdd.BillingType == (byte)CNBillingTypes.UnitOnly && contractItemToAdd.UnitPrice == default(double))
            {
                ThrowValidationException(
                                 ELNETIA300.AccountingServices.Properties.ValidationMessages.UnitPriceInvalid);
            }



        }

        /// <summary>
        /// Custom descriptions are applied to the template first, then the arguments are formatted
        /// in with the invariant culture. The method never returns normally, which is why callers
        /// treat checked values as valid afterwards.
        /// </summary>
        private void ThrowValidationException(string message, params string[] formatParams)
        {
            throw new ELNETIA300.AccountingCore.Models.ValidationException(
                        string.Format(CultureInfo.InvariantCulture,
                          message.ApplyCustomDescriptions(_sqlCustomDescriptionService), formatParams));
        }

        /// <summary>
        /// Wraps the description service's formatter so any exception it throws surfaces as a
        /// ValidationException with the same message, dropping the original exception type.
        /// </summary>
        private string FormatText(int fieldCode, int sectionCode, string input)
        {
            try
            {
                return _sqlCustomDescriptionService.FormatText(fieldCode, sectionCode, input);
            }
            catch (Exception ex)
            {
                throw new ELNETIA300.AccountingCore.Models.ValidationException(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors FormatText for unformatting, with the same conversion of exceptions.
        /// </summary>
        private string UnformatText(int fieldCode, int sectionCode, string input)
        {
            try
            {
                return _sqlCustomDescriptionService.UnformatText(fieldCode, sectionCode, input);
            }
            catch (Exception ex)
            {
                throw new ELNETIA300.AccountingCore.Models.ValidationException(ex.Message);
            }
        }

    }
}
