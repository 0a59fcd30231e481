/*
 * Checks contract-item requests before the services act on them. ValidateContract returns its
 * problems as a list of messages, while ValidateJob, CheckExistingValidation and
 * ValidateGetContractItemForPrefill throw on the first failure. Contract existence is checked
 * through the contract service. Job existence is checked through the JC job repository in
 * ValidateJob and through the PJM job repository in the prefill check. Messages are resource
 * strings formatted in the current culture, and some are passed through ApplyCustomDescriptions
 * with the custom description service. ValidateGetContractItemForPrefill runs ValidateContract
 * first and throws its first message.
 */
using VelreLor.AccountingServices.Interfaces.Services.CN.Validator;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.CN;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingSQLRepositories;

namespace VelreLor.AccountingServices.CN.BusinessProcess.Validator
{
	// SAGE300-186 - Ported from CNCContract230.CLS and ONTARIO CNCContractDetail202.CLS
	/// <summary>
	/// CNCContractItemSQLServiceValidator - This class serves as the data validator class for Contract Item Services
	/// </summary>
	public class CNCContractItemSQLServiceValidator : ICNCContractItemSQLServiceValidator
	{
		/// <summary>
		/// Set once by the constructor with no null checks, so a missing dependency only fails when
		/// a method first uses it.
		/// </summary>
		readonly ICNCContractSQLService _cncContractSQLService;
		readonly ISQLCustomDescriptionService _customDescriptionService;
		readonly IPJMJobSQLRepository _pjmJobSQLRepository;
		readonly IJCMJobSQLRepository _jcmJobSQLRepository;

		/// <summary>
		/// Contract Item Services Constructor
		/// </summary>
		/// <param name="cncContractSQLService">ICNCContractSQLService</param>
		/// <param name="customDescriptionService">ISQLCustomDescriptionService</param>
		/// <param name="pjmJobSQLRepository">IPJMJobSQLRepository</param>
		/// <param name="jcmJobSQLRepository">IJCMJobSQLRepository</param>
		public CNCContractItemSQLServiceValidator(
			ICNCContractSQLService cncContractSQLService,
			ISQLCustomDescriptionService customDescriptionService,
			IPJMJobSQLRepository pjmJobSQLRepository,
			IJCMJobSQLRepository jcmJobSQLRepository
			)
		{
			this._cncContractSQLService = cncContractSQLService;
			this._customDescriptionService = customDescriptionService;
			this._pjmJobSQLRepository = pjmJobSQLRepository;
			this._jcmJobSQLRepository = jcmJobSQLRepository;
		}

		/// <summary>
		/// Validation for Contract
		/// </summary>
		/// <param name="contract">Contract value</param>
		/// <returns>List of Contract Validation Errors</returns>
		public IEnumerable<string> ValidateContract(string contract)
		{
			// The two branches exclude each other, so the list holds at most one message and is
			// empty when the contract is valid. A blank contract never reaches the existence
			// lookup.
			List<string> errorMessages = new List<string>();
			if (string.IsNullOrWhiteSpace(contract))
			{
				errorMessages.Add(string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.InvalidNullContract, "contract"));
			}
			else if (!_cncContractSQLService.CheckIfContractExists(contract))
			{
				errorMessages.Add(string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.InvalidContract, contract));
			}
			return errorMessages;
		}

		/// <summary>
		/// A null or empty job passes without any lookup. A whitespace-only job is not empty, so it
		/// is still looked up and must exist in the JC repository.
		/// </summary>
		public void ValidateJob(string JCJob)
		{
			if (!string.IsNullOrEmpty(JCJob))
			{
				if (!_jcmJobSQLRepository.Exists(JCJob))
				{
					// Custom descriptions are applied to the whole formatted message, so they act
					// on the inserted job value as well as the template text.
					throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.JobNotFound, JCJob).ApplyCustomDescriptions(_customDescriptionService));
				}
			}
		}

		/// <summary>
		/// Check Existing Validation
		/// </summary>
		public void CheckExistingValidation(CheckContractItemDTO request)
		{
			// The checks run in a fixed order: null request, blank contract, blank contract item,
			// then contract existence. The contract item itself is never looked up here.
			if (request == null)
			{
				throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, "CheckContractItemDTO"));
			}
			if (string.IsNullOrWhiteSpace(request.Contract))
			{
				// ApplyCustomDescription (Contract)
				throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.InvalidContractCustomDescription.ApplyCustomDescriptions(_customDescriptionService), request.Contract));
			}
			if (string.IsNullOrWhiteSpace(request.ContractItem))
			{
				// ApplyCustomDescription (Contract Item)
				throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.InvalidContractItemCustomDescription.ApplyCustomDescriptions(_customDescriptionService), request.ContractItem));
			}

			// A missing contract throws ItemNotFoundException, while the blank cases above throw
			// ValidationException, so callers can tell "absent" from "malformed". Here custom
			// descriptions are applied to the template before formatting, so the contract value is
			// left untouched.
			if (!_cncContractSQLService.CheckIfContractExists(request.Contract))
			{
				// ApplyCustomDescription (Contract)
				throw new ItemNotFoundException(string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.InvalidContractCustomDescription.ApplyCustomDescriptions(_customDescriptionService), request.Contract));
			}
		}

		/// <summary>
		/// The contract is checked first, then that a job is given, then that the job exists in the
		/// PJM repository.
		/// </summary>
		public void ValidateGetContractItemForPrefill(CNGetContractItemForPrefillDTO request)
		{
			if (request == null)
			{
				throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, "CNGetContractItemForPrefillDTO"));
			}
			// first validate Contract to verify if we can reference it
			IEnumerable<string> contractErrors = ValidateContract(request.Contract);
			if (contractErrors.Any())
			{
				// Only the first message is thrown, and ValidateContract never returns more than
				// one.
				throw new ValidationException(contractErrors.First());
			}
			// IsNullOrEmpty lets a whitespace-only job through to the PJM existence lookup.
			if (string.IsNullOrEmpty(request.JCJob))
			{
				throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.InvalidJob, request.JCJob));
			}
			if (!_pjmJobSQLRepository.CheckIfJobExist(request.JCJob))
			{
				// The job number's custom description needs to be applied in the Job Cost Prefill Service logic.
				throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.JobNotFound, request.JCJob).ApplyCustomDescriptions(_customDescriptionService));
			}
			
		}

	}
}
