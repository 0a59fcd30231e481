using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.CommitmentChangeOrder.BusinessProcess;
using VelreLor.Mobile.RolesProviderService;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AccountingServicesMessages = VelreLor.AccountingServices.Properties.ValidationMessages;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
	/// <summary>
	/// PJ Commitment Change Order (CCO) base service validator.
	/// Provides the validate methods on the Base Commitment Change Order Service.
	/// </summary>
	public class PJDCommitmentChangeOrderBaseServiceValidator : IPJDCommitmentChangeOrderBaseServiceValidator
	{
		/// <summary>
		/// Looks up the stored change order so an update can be compared against what is saved.
		/// </summary>
		readonly IPJDCommitmentChangeOrderRepository commitmentChangeOrderRepository;
		readonly ICustomDescriptionService customDescriptionService;
		readonly IRolesProviderService rolesProviderService;
		readonly IPJCommitmentChangeOrderStatusService _pjCommitmentChangeOrderStatusService;
		/// <summary>
		/// Upper-cased descriptions of every status enum value, filled once in the constructor so
		/// status checks ignore case.
		/// </summary>
		private List<string> validUpperCasedCCOStatus;

		/// <summary>
		/// Constructor.
		/// </summary>
		public PJDCommitmentChangeOrderBaseServiceValidator(IPJDCommitmentChangeOrderRepository commitmentChangeOrderRepository
			, ICustomDescriptionService customDescriptionService
			, IRolesProviderService rolesProviderService
			, IPJCommitmentChangeOrderStatusService pjCommitmentChangeOrderStatusService)
		{
			this.commitmentChangeOrderRepository = commitmentChangeOrderRepository;
			this.customDescriptionService = customDescriptionService;
			this.rolesProviderService = rolesProviderService;
			_pjCommitmentChangeOrderStatusService = pjCommitmentChangeOrderStatusService;
			// Must run before ValidateSave, which reads the status list without a null check.
			InitializeStatusIntToStringMapping();
		}

		/// <summary>
		/// Validates to save the Commitment Change Order object.
		/// </summary>
		/// <param name="dto">PJDCommitmentChangeOrderSaveDTO to be saved.</param>
		public void ValidateSave(PJDCommitmentChangeOrderSaveDTO dto)
		{
			List<string> validationMessages = new List<string>();
			// The role check runs before the null check on dto, so it is made even when dto is
			// null.
			bool isAuthorized = rolesProviderService.AuthorizeForCurrentUser("MP > Commitment COs");

			if (dto == null)
			{
				throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
			}

			// Validate that the user has the permission to edit commitment change orders.
			if (!isAuthorized)
			{
				throw new AuthorizationException(string.Format(CultureInfo.CurrentCulture, AccountingServicesMessages.PJCCOPermissionError).ApplyCustomDescriptions(customDescriptionService));
			}

			// Is it an update or a create?
			bool isAdd = object.Equals(dto.CommitmentCOIndex, new double());
			if (!isAdd)
			{
				// Validate that the user is authorized to update the change order
				var isReadOnly = _pjCommitmentChangeOrderStatusService.IsReadOnlyForCurrentUser(dto.CommitmentCOIndex);
				if (isReadOnly)
				{
					throw new AuthorizationException(string.Format(CultureInfo.CurrentCulture, AccountingServicesMessages.PJCCOEditPermissionError).ApplyCustomDescriptions(customDescriptionService));
				}
			}

			// validate there is a commitment id
			if (string.IsNullOrWhiteSpace(dto.Commitment))
			{
				// Messages are collected rather than thrown so the caller gets every field error
				// in one ValidationException.
				validationMessages.Add(string.Format(CultureInfo.CurrentCulture, AccountingServicesMessages.PJCCOCommitmentRequired).ApplyCustomDescriptions(customDescriptionService));                
			}

			// validate there is a vendor
			if (string.IsNullOrWhiteSpace(dto.Vendor))
			{
				validationMessages.Add(string.Format(CultureInfo.CurrentCulture, AccountingServicesMessages.PJCCOVendorRequired).ApplyCustomDescriptions(customDescriptionService));
			}

			// a non-revised commitment can only have a revised commitment if it is approved
			if (dto.ReviseCommitment == true && dto.Status != PJCommitmentChangeOrderStatusEnum.Approved.GetDescription())
			{
				// Revising the commitment is only allowed when the status text equals the Approved
				// description exactly, case included, unlike the status check below.
				validationMessages.Add(string.Format(CultureInfo.InvariantCulture, AccountingServicesMessages.PJCCONonRevisedCommitmentIsNotYetApproved).ApplyCustomDescriptions(customDescriptionService));
			}

			// validate that the status is valid.
			if (dto.Status == null || !validUpperCasedCCOStatus.Contains(dto.Status.ToUpperInvariant()))
			{
				// A null Status adds the same message as an unknown one.
				validationMessages.Add(string.Format(CultureInfo.InvariantCulture, AccountingServicesMessages.PJCCOStatusInvalid).ApplyCustomDescriptions(customDescriptionService));                
			}

			// if it is Add (No CCOIndex provided)
			if (isAdd)
			{
				// ValidateAdd adds nothing, so a new change order only gets the shared checks
				// above.
				validationMessages.AddRange(ValidateAdd(dto));
			}
			// if it is update (CCOIndex provided)
			else
			{
				validationMessages.AddRange(ValidateUpdate(dto));
			}

			if (validationMessages.Any())
			{
				// Thrown only after all checks ran; authorization and concurrency failures were
				// already thrown earlier as separate exception types.
				throw new ValidationException(string.Empty, string.Empty, validationMessages);
			}
		}

		/// <summary>
		/// Returns an empty list so the caller can always AddRange the result.
		/// </summary>
		private List<string> ValidateAdd(PJDCommitmentChangeOrderSaveDTO dto)
		{
			return new List<string>();
		}

		private List<string> ValidateUpdate(PJDCommitmentChangeOrderSaveDTO dto)
		{
			var validationMessages = new List<string>();

			// Check of the CCO exists in our db
			var cco = commitmentChangeOrderRepository.Get(new PJDCommitmentChangeOrderKey { Commitment_CO_Index = dto.CommitmentCOIndex });
			if (cco == null)
			{
				validationMessages.Add(string.Format(CultureInfo.CurrentCulture, AccountingServicesMessages.PJCCONotFound).ApplyCustomDescriptions(customDescriptionService));                
				// Returns early because the comparisons below need the stored record.
				return validationMessages;
			}

			// validate that the commitment and the index are the same as what we have on the stored object
			if (cco.Commitment != dto.Commitment || cco.Commitment_Index != dto.CommitmentIndex)
			{
				// Changing the commitment or its index on an existing change order reports the
				// same message as a missing commitment.
				validationMessages.Add(string.Format(CultureInfo.CurrentCulture, AccountingServicesMessages.PJCCOCommitmentRequired).ApplyCustomDescriptions(customDescriptionService));
			}

			// concurrency check
			if (DateTime.Parse(dto.DateStamp +" "+ dto.TimeStamp, CultureInfo.InvariantCulture) != cco.DateTimeStamp || !string.Equals(dto.OperatorStamp, cco.Operator_Stamp))
			{
				// Thrown straight away, so any messages collected so far are dropped.
				throw new ConcurrencyException(string.Format(CultureInfo.CurrentCulture, AccountingServicesMessages.PJCCOConcurrencyDiffer, dto.OperatorStamp).ApplyCustomDescriptions(customDescriptionService));
			}

			return validationMessages;
		}

		private void InitializeStatusIntToStringMapping()
		{
			validUpperCasedCCOStatus = new List<string>();
			// Each status enum value contributes its description, upper-cased with the invariant
			// culture so the result does not depend on the user's locale.
			Enum.GetValues(typeof(PJCommitmentChangeOrderStatusEnum)).Cast<PJCommitmentChangeOrderStatusEnum>().ToList().ForEach(s => validUpperCasedCCOStatus.Add(s.GetDescription().ToUpperInvariant()));
		}
	}
}
