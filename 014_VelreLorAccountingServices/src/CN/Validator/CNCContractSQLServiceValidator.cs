/*
 * Validates contract-side inputs by returning lists of messages instead of throwing, and an empty
 * list means valid. ValidateJob resolves the PJM job service from the Unity container on every
 * call, so the service is not held between calls. ValidateGetContractRequest only checks that a
 * contract value is present.
 */
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Services.CN.Validator;
using System.Globalization;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingCore.Models;

namespace VelreLor.AccountingServices.CN.Validator
{
	// SAGE300-186
	/// <summary>
	/// CNCContractSQLServiceValidator Class
	/// </summary>
	public class CNCContractSQLServiceValidator : ICNCContractSQLServiceValidator
	{
		readonly IUnityContainer _container;

		/// <summary>
		/// Constructor of CNCContractSQLServiceValidator
		/// </summary>
		public CNCContractSQLServiceValidator(IUnityContainer container)
		{
			_container = container;
		}

		/// <summary>
		/// Validate Job
		/// </summary>
		public IEnumerable<string> ValidateJob(string job)
		{
			var errorMessages = new List<string>();

			// A null job is reported as NotValid. An empty or whitespace job yields no messages
			// and skips the lookup. Any other value must exist according to the resolved job
			// service.
			if (job == null)
			{
				errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NotValid, "Job"));
			}
			else
			{
				var pjmService = _container.Resolve<IPJMJobSQLService>();
				if (!string.IsNullOrWhiteSpace(job) && !pjmService.CheckIfJobExist(job))
				{
					errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Job"));
				}
			}
			return errorMessages;
		}

		// SAGE300-412 Validate incoming request for Contract in the Get Contract method
		/// <summary>
		/// Validate GET Contract Request
		/// </summary>
		public IEnumerable<string> ValidateGetContractRequest(string contract)
		{
			List<string> errorMessages = new List<string>();
			// Only blankness is checked. Whether the contract exists is not checked here.
			if (string.IsNullOrWhiteSpace(contract)) 
			{
				errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Contract"));
			}
			return errorMessages;
		}
	}
}
