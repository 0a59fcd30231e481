using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.CommitmentChangeOrder.BusinessProcess;

using System;
using System.Globalization;
using System.Linq;
using AccountingServicesMessages = VelreLor.AccountingServices.Properties.ValidationMessages;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
	/// <summary>
	/// PJ Commitment Change Order Detail (CCOD) service validator.
	/// Provides the validate methods on the Commitment Change Order Detail Service.
	/// </summary>
	public class PJDCommitmentChangeOrderDetailServiceValidator : IPJDCommitmentChangeOrderDetailServiceValidator
	{
		readonly ICustomDescriptionService customDescriptionService;
		readonly IPJDCommitmentChangeOrderRepository pjdCCORepository;
		readonly IPJDCommitmentChangeOrderDetailRepository pjdCCODRepository;
		readonly IJCMCommitmentRepository jcmCommitmentRepository;
		readonly IPJChangeRequestDetailRepository pjdChangeRequestDetailRepository;
		readonly IPJCommitmentChangeOrderStatusService _pjCommitmentChangeOrderStatusService;

		/// <summary>
		/// Constructor.
		/// </summary>
		public PJDCommitmentChangeOrderDetailServiceValidator(
			ICustomDescriptionService customDescriptionService
			, IPJDCommitmentChangeOrderRepository pjdCCORepository
			, IPJDCommitmentChangeOrderDetailRepository pjdCCODRepository
			, IJCMCommitmentRepository jcmCommitmentRepository
			, IPJChangeRequestDetailRepository pjdChangeRequestDetailRepository
			, IPJCommitmentChangeOrderStatusService pjCommitmentChangeOrderStatusService)
		{
			// All dependencies are checked up front so a missing one fails when the validator is
			// built, not during a save.
			ValidateParameter.IsNotNull(customDescriptionService, nameof(customDescriptionService));
			ValidateParameter.IsNotNull(pjdCCORepository, nameof(pjdCCORepository));
			ValidateParameter.IsNotNull(pjdCCODRepository, nameof(pjdCCODRepository));
			ValidateParameter.IsNotNull(jcmCommitmentRepository, nameof(jcmCommitmentRepository));
			ValidateParameter.IsNotNull(pjdChangeRequestDetailRepository, nameof(pjdChangeRequestDetailRepository));
			ValidateParameter.IsNotNull(pjCommitmentChangeOrderStatusService, nameof(pjCommitmentChangeOrderStatusService));

			this.customDescriptionService = customDescriptionService;
			this.pjdCCORepository = pjdCCORepository;
			this.pjdCCODRepository = pjdCCODRepository;
			this.jcmCommitmentRepository = jcmCommitmentRepository;
			this.pjdChangeRequestDetailRepository = pjdChangeRequestDetailRepository;
			_pjCommitmentChangeOrderStatusService = pjCommitmentChangeOrderStatusService;

		}

		/// <summary>
		/// Validates that the Commitment Change Order Detail object to be saved.
		/// </summary>
		/// <param name="dto">Commitment Change Order Detail to be saved.</param>
		public void ValidateSave(PJDCommitmentChangeOrderDetailSaveDTO dto)
		{
			if (dto == null)
			{
				throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
			}

			// Each check throws on its first failure, so the order here decides which error the
			// caller sees.
			ValidateJob(dto);
			// The parent change order must exist for both adds and updates.
			ValidateCCO(dto);
			// If this is an update
			if (!object.Equals(dto.CommitmentCODetailIndex, new double()))
			{
				// A nonzero CommitmentCODetailIndex means an update; the detail must belong to the
				// given change order before its stamps are compared.
				ValidateCCOD(dto);
				ValidateConcurrency(dto);
			}
			ValidateCommitment(dto);
			ValidateCRDetail(dto);
			ValidateCommitmentItem(dto);
			// The read-only check runs last, so a user without edit rights may see a validation
			// error before the authorization error.
			var isReadOnly = _pjCommitmentChangeOrderStatusService.IsReadOnlyForCurrentUser(dto.CommitmentCOIndex);
			if (isReadOnly)
			{
				throw new AuthorizationException(string.Format(CultureInfo.CurrentCulture, AccountingServicesMessages.PJCCOEditPermissionError).ApplyCustomDescriptions(customDescriptionService));
			}
		}

		/// <summary>
		/// Validates the Save From CR Details.
		/// </summary>
		/// <param name="dto">PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO.</param>
		public void ValidateSaveFromCRDetails(PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO dto)
		{
			if (dto == null)
			{
				throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
			}

			var commitment = jcmCommitmentRepository.Get(new JCMCommitmentKey { Commitment = dto.Commitment });
			if (commitment == null)
			{
				// Only the commitment's existence is checked; the change request details
				// themselves are not checked here.
				throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.JCCommitmentNoFound, dto.Commitment).ApplyCustomDescriptions(customDescriptionService));
			}
		}

		/// <summary>
		/// Validates the inputs of CommitmentChangeOrderDetail create from CommitmentItem.
		/// </summary>
		/// <param name="dto">Input DTO</param>
		public void ValidateCreateCCODsFromCommitmentItem(PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO dto)
		{
			// Check if the dto is null or the Commitment item list is empty.
			if (dto == null || !dto.CommitmentItemIndexes.Any())
			{
				// A null CommitmentItemIndexes throws ArgumentNullException from Any() rather than
				// from this line.
				throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
			}
		}

		private void ValidateJob(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
		{
			// We only need to check if the job is supplied if the Extra, Cost Code or Category is supplied.
			if (!string.IsNullOrEmpty(pjdCCODSaveDTO.Extra) || !string.IsNullOrEmpty(pjdCCODSaveDTO.CostCode) || !string.IsNullOrEmpty(pjdCCODSaveDTO.Category))
			{
				if (string.IsNullOrEmpty(pjdCCODSaveDTO.Job))
				{
					throw new ValidationException(ValidationMessages.JobRequiredExtraCCCategorySupplied.ApplyCustomDescriptions(customDescriptionService));
				}
			}
		}

		private void ValidateCCO(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
		{
			var cco = pjdCCORepository.Get(new PJDCommitmentChangeOrderKey { Commitment_CO_Index = pjdCCODSaveDTO.CommitmentCOIndex });
			if (cco == null)
			{
				throw new ValidationException(ValidationMessages.PJCCONotFound.ApplyCustomDescriptions(customDescriptionService));
			}
		}

		private void ValidateCCOD(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
		{
			// Looks the detail up among the change order's own details, so an index that belongs
			// to a different change order is rejected.
			var cco = pjdCCODRepository.GetByCommitmentCOIndex(pjdCCODSaveDTO.CommitmentCOIndex).FirstOrDefault(ccod => object.Equals(ccod.Commitment_CO_Detail_Index, pjdCCODSaveDTO.CommitmentCODetailIndex));
			if (cco == null)
			{
				throw new ValidationException(ValidationMessages.PJCCODNotFound.ApplyCustomDescriptions(customDescriptionService));
			}
		}

		private void ValidateConcurrency(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
		{
			// concurrency check using the timestamp field
			var cco = pjdCCODRepository.Get(new PJDCommitmentChangeOrderDetailKey { Commitment_CO_Detail_Index = pjdCCODSaveDTO.CommitmentCODetailIndex });
			// If the date and time do not parse, the timestamp comparison is skipped and only the
			// operator stamp is compared. When the record is missing, both sides compare against
			// null.
			if ((DateTime.TryParse(string.Format(CultureInfo.CurrentCulture, "{0} {1}", pjdCCODSaveDTO.DateStamp, pjdCCODSaveDTO.TimeStamp), out DateTime dt)
				&& !object.Equals(dt, cco?.DateTimeStamp))
				|| !string.Equals(pjdCCODSaveDTO.OperatorStamp, cco?.Operator_Stamp))
			{
				throw new ConcurrencyException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCODConcurrencyDiffer, pjdCCODSaveDTO.OperatorStamp).ApplyCustomDescriptions(customDescriptionService));
			}
		}

		private void ValidateCommitment(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
		{
			// Check if the commitment is a subcontractor type.
			if (object.Equals(jcmCommitmentRepository.Get(new JCMCommitmentKey { Commitment = pjdCCODSaveDTO.Commitment })?.Commitment_Type, (short)1))
			{
				// Check if subcontract type, the  Units, UnitCost, UnitDescription has default value, if yes then they are not updated.
				if (!object.Equals(pjdCCODSaveDTO.Units, new double()) || !object.Equals(pjdCCODSaveDTO.UnitCost, new double()) || !string.IsNullOrEmpty(pjdCCODSaveDTO.UnitDescription))
				{
					throw new ValidationException(ValidationMessages.PJCCODHasUnitFieldsSubcontactType.ApplyCustomDescriptions(customDescriptionService));
				}
			}
		}
		private void ValidateCRDetail(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
		{
			// One of the req is that the index should be populated if the CO_Index or CR_Index is populated.
			if (!object.Equals(pjdCCODSaveDTO.ChangeOrderIndex, new double()) || !object.Equals(pjdCCODSaveDTO.ChangeRequestIndex, new double()))
			{
				if (object.Equals(pjdCCODSaveDTO.ChangeRequestDetailIndex, new double()))
				{
					throw new ValidationException(ValidationMessages.CRDIndexRequiredCOIndexCRIndexSupplied.ApplyCustomDescriptions(customDescriptionService));
				}
			}

			// if the CR detail Index was supplied the CR detail must exists.
			if (!object.Equals(pjdCCODSaveDTO.ChangeRequestDetailIndex, new double()) && pjdChangeRequestDetailRepository.Get(new PJChangeRequestDetailKey { Change_Request_Detail_Index = pjdCCODSaveDTO.ChangeRequestDetailIndex }) == null)
			{
				throw new ValidationException(ValidationMessages.LinkedCRDetailNotFound.ApplyCustomDescriptions(customDescriptionService));
			}
		}

		private void ValidateCommitmentItem(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
		{
			// In case the Commitment_Item_Index was supplied the job is required; the amount may be 0 (lines made from a commitment item carry none)
			if (string.IsNullOrEmpty(pjdCCODSaveDTO.Job) && !object.Equals(pjdCCODSaveDTO.CommitmentItemIndex, new double()))
			{
				throw new ValidationException(ValidationMessages.JobAndAmountRequiredCIIndexSupplied.ApplyCustomDescriptions(customDescriptionService));
			}
		}
	}
}
