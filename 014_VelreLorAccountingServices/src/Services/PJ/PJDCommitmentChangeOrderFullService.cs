/*
 * Reads, saves, deletes and creates commitment change orders (CCOs) and keeps the linked
 * commitment and change request records in step. GetByCCOIndex joins the CCO header with its
 * contacts, job, vendor and commitment into one read model. Delete works inside one transaction:
 * for each detail line it unlinks the change request detail and commitment item, takes back the
 * amounts the CCO had added to the commitment, and removes the line, then removes the contacts and
 * header before committing. CreateCCOFromCommitment builds an estimate header from a commitment,
 * saves it, and then creates detail lines from chosen change request details within the same
 * transaction.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ
{
	/// <summary>
	/// Adds full read, delete and create-from-commitment operations on top of the inherited CCO
	/// logic, which supplies SaveCCO, GetCCOEntityByIndex, ExecutePervasiveTransaction and the
	/// transaction factory.
	/// </summary>
	public class PJDCommitmentChangeOrderFullService : PJDCommitmentChangeOrderBase, IPJDCommitmentChangeOrderFullService
	{
		private readonly IPJDocumentContactRepository pjDocumentContactRepository;
		private readonly IPJDCommitmentChangeOrderRepository pjCommitmentChangeOrderRepository;
		private readonly IPJDCommitmentChangeOrderDetailRepository pjCommitmentChangeOrderDetailRepository;
		private readonly IPJJobRepository pjJobRepository;
		private readonly IAPVendorRepository apVendorRepository;

		/// <summary>
		/// Used only by Delete, to clear the change request detail's links back to a removed CCO
		/// detail.
		/// </summary>
		private readonly IPJChangeRequestDetailRepository pjChangeRequestOrderDetailRepository;
		private readonly IJCMCommitmentRepository jcmCommitmentRepository;
		private readonly IJCMCommitmentItemRepository jcmCommitmentItemRepository;

		private readonly IPJDCommitmentChangeOrderMapper pjCommitmentChangeOrderMapper;
		private readonly IPJDCommitmentChangeOrderFullServiceValidator pjCommitmentChangeOrderValidator;
		private readonly IJCCommitmentService jcCommitmentService;

        private readonly IPJDCommitmentChangeOrderDetailService pjdCommitmentChangeOrderDetailService;

        /// <summary>
        /// Six dependencies go to the base constructor; pjKeyFactoryRepository and
        /// pervasiveTransactionFactory are null-checked here but kept in no field of this class.
        /// </summary>
        public PJDCommitmentChangeOrderFullService(
			IPJDocumentContactRepository pjDocumentContactRepository,
			IPJDCommitmentChangeOrderRepository pjdCommitmentChangeOrderRepository,
			IPJDCommitmentChangeOrderDetailRepository pjCommitmentChangeOrderDetailRepository,
			IPJJobRepository pjJobRepository,
			IAPVendorRepository apVendorRepository,
			IPJDCommitmentChangeOrderMapper pjCommitmentChangeOrderMapper,
			IPJKeyFactoryRepository pjKeyFactoryRepository,
			IPJChangeRequestDetailRepository pjChangeRequestOrderDetailRepository,
			IJCMCommitmentRepository jcmCommitmentRepository,
			IJCMCommitmentItemRepository jcmCommitmentItemRepository,
            IPJDCommitmentChangeOrderFullServiceValidator pjCommitmentChangeOrderValidator,
			IJCCommitmentService jcCommitmentService,
            IPervasiveTransactionFactory pervasiveTransactionFactory,
            IPJDCommitmentChangeOrderBaseServiceValidator pjCommitmentChangeOrderBaseServiceValidator,
			IPJDocumentContactService pjDocumentContactService,
            IPJDCommitmentChangeOrderDetailService pjdCommitmentChangeOrderDetailService
		) : base(
			pjdCommitmentChangeOrderRepository,
			pjCommitmentChangeOrderMapper,
			pervasiveTransactionFactory,
			pjKeyFactoryRepository,
			pjCommitmentChangeOrderBaseServiceValidator,
			pjDocumentContactService)
		{
			ValidateParameter.IsNotNull(pjDocumentContactRepository, nameof(pjDocumentContactRepository));
			ValidateParameter.IsNotNull(pjdCommitmentChangeOrderRepository, nameof(pjdCommitmentChangeOrderRepository));
			ValidateParameter.IsNotNull(pjCommitmentChangeOrderDetailRepository, nameof(pjCommitmentChangeOrderDetailRepository));
			ValidateParameter.IsNotNull(pjJobRepository, nameof(pjJobRepository));
			ValidateParameter.IsNotNull(apVendorRepository, nameof(apVendorRepository));
			ValidateParameter.IsNotNull(pjCommitmentChangeOrderMapper, nameof(pjCommitmentChangeOrderMapper));
			ValidateParameter.IsNotNull(pjKeyFactoryRepository, nameof(pjKeyFactoryRepository));
			ValidateParameter.IsNotNull(pjChangeRequestOrderDetailRepository, nameof(pjChangeRequestOrderDetailRepository));
			ValidateParameter.IsNotNull(jcmCommitmentRepository, nameof(jcmCommitmentRepository));
			ValidateParameter.IsNotNull(jcmCommitmentItemRepository, nameof(jcmCommitmentItemRepository));
			ValidateParameter.IsNotNull(pjCommitmentChangeOrderValidator, nameof(pjCommitmentChangeOrderValidator));
			ValidateParameter.IsNotNull(jcCommitmentService, nameof(jcCommitmentService));
			ValidateParameter.IsNotNull(pjdCommitmentChangeOrderDetailService, nameof(pjdCommitmentChangeOrderDetailService));
			ValidateParameter.IsNotNull(pervasiveTransactionFactory, nameof(pervasiveTransactionFactory));

			this.pjDocumentContactRepository = pjDocumentContactRepository;
			this.pjCommitmentChangeOrderRepository = pjdCommitmentChangeOrderRepository;
			this.pjCommitmentChangeOrderDetailRepository = pjCommitmentChangeOrderDetailRepository;
			this.pjJobRepository = pjJobRepository;
			this.apVendorRepository = apVendorRepository;
			this.pjCommitmentChangeOrderMapper = pjCommitmentChangeOrderMapper;
			this.pjChangeRequestOrderDetailRepository = pjChangeRequestOrderDetailRepository;
			this.jcmCommitmentRepository = jcmCommitmentRepository;
			this.jcmCommitmentItemRepository = jcmCommitmentItemRepository;
			this.pjCommitmentChangeOrderValidator = pjCommitmentChangeOrderValidator;
			this.jcCommitmentService = jcCommitmentService;
			this.pjdCommitmentChangeOrderDetailService = pjdCommitmentChangeOrderDetailService;
		}

		/// <summary>
		/// Returns null when no CCO has the index; a missing job, vendor or contact gives empty
		/// text rather than null.
		/// </summary>
		public PJDCommitmentChangeOrderItemFullDTO GetByCCOIndex(double ccoIndex)
		{
			var pjdCommitmentChangeOrder = GetCCOEntityByIndex(ccoIndex);
			if (pjdCommitmentChangeOrder == null)
			{
				return null;
			}

			// Contacts are fetched by CCO index under the Commitment usage, then split by usage
			// below into the vendor-side (from) and job-side (to) contact.
			var contacts = pjDocumentContactRepository.GetList(pjdCommitmentChangeOrder.Commitment_CO_Index, (short)PJContactUsage.Commitment);

			// If several contacts share a usage, the first one returned wins; both sides are
			// compared as int so the enum and the stored short type match.
			var sourceContact = contacts.FirstOrDefault(doc => object.Equals((int)doc.Contact_Usage, (int)PJContactUsage.Commitment_Vendor));
			var destinationContact = contacts.FirstOrDefault(doc => object.Equals((int)doc.Contact_Usage, (int)PJContactUsage.Commitment_Job));

			var job = pjJobRepository.Get(new PJJobKey { JobIndex = pjdCommitmentChangeOrder.Job_Index });
			var vendor = apVendorRepository.Get(pjdCommitmentChangeOrder.Vendor);

			var commitment = jcmCommitmentRepository.Get(new JCMCommitmentKey { Commitment = pjdCommitmentChangeOrder.Commitment });
			// Left null when the commitment no longer exists, so callers can tell a missing
			// commitment from a real type.
			var commitmentType = commitment != null ? (CommitmentType?)commitment.Commitment_Type : null;

			var pjdCommitmentChangeOrderDTO = pjCommitmentChangeOrderMapper.Map(pjdCommitmentChangeOrder);

			var pjdCommitmentChangeOrderItemDTO = new PJDCommitmentChangeOrderItemFullDTO
			{
				CommitmentCOItem = pjdCommitmentChangeOrderDTO,
				VendorName = vendor?.Name ?? string.Empty,
				JobDescription = job?.Description ?? string.Empty,
				FromContactID = sourceContact?.Contact_ID ?? string.Empty,
				ToContactID = destinationContact?.Contact_ID ?? string.Empty,
				CommitmentType = commitmentType,
				CommitmentTypeText = Convert.ToString(commitmentType, CultureInfo.CurrentCulture)
			};

			return pjdCommitmentChangeOrderItemDTO;
		}


		/// <summary>
		/// Needs the "MP &gt; Commitment COs" permission; all save logic sits in the inherited
		/// SaveCCO.
		/// </summary>
		[SageRequiredPermission(Task = "MP > Commitment COs")]
		public PJDCommitmentChangeOrderSaveDTO Save(PJDCommitmentChangeOrderSaveDTO dto)
		{
			return SaveCCO(dto);
		}

		public void Delete(double ccoIndex)
		{
			// Checks the index before the transaction opens, so a bad index fails without starting
			// one.
			pjCommitmentChangeOrderValidator.ValidateGet(ccoIndex);

			using (var securedTransaction = _pervasiveTransactionFactory.CreateTransaction())
			{
				var pjdCommitmentChangeOrder = GetCCOEntityByIndex(ccoIndex);
				// Runs on the entity loaded inside the transaction, so the status read here is the
				// one used to reverse amounts below.
				pjCommitmentChangeOrderValidator.ValidateDelete(pjdCommitmentChangeOrder);

				var pjdCommitmentChangeOrderDetails = pjCommitmentChangeOrderDetailRepository.GetByCommitmentCOIndex(ccoIndex);
				// With no detail lines the loop and contact removal are skipped and only the
				// header is removed.
				if (pjdCommitmentChangeOrderDetails != null && pjdCommitmentChangeOrderDetails.Count > 0)
				{
					foreach (var pJDCommitmentChangeOrderDetail in pjdCommitmentChangeOrderDetails)
					{
						var pjChangeRequestDetail = pjChangeRequestOrderDetailRepository.Get(new PJChangeRequestDetailKey
						{ Change_Request_Detail_Index = pJDCommitmentChangeOrderDetail.Change_Request_Detail_Index });
						if (pjChangeRequestDetail != null)
						{
							// Zero in both index fields marks the change request detail as no
							// longer tied to any CCO.
							pjChangeRequestDetail.Commitment_CO_Detail_Index = 0;
							pjChangeRequestDetail.Commitment_CO_Index = 0;
							pjChangeRequestOrderDetailRepository.Update(pjChangeRequestDetail);
						}

						// The item and its parent commitment are read per detail, so several
						// details on one commitment each apply their own subtraction.
						var commitmentItem = jcmCommitmentItemRepository.Get(new JCMCommitmentItemKey { Commitment = pJDCommitmentChangeOrderDetail.Commitment, Item_Number = pJDCommitmentChangeOrderDetail.Commitment_Item });
						var commitment = jcmCommitmentRepository.Get(new JCMCommitmentKey { Commitment = pJDCommitmentChangeOrderDetail.Commitment });
						if (commitmentItem != null)
						{
							commitmentItem.CCOD_Index = 0;
							commitmentItem.Commitment_CO_Index = 0;

							// Reverses what the CCO had added. Approved with Revise_Commitment:
							// item approved amount 500 with detail amount 120 becomes 380, and
							// detail tax is taken from both item and commitment. Pending uses the
							// pending fields the same way. Units change only on the item. Any
							// other status, or Approved without revision, only clears the links.
							if (pjdCommitmentChangeOrder.Status == (short)PJCommitmentChangeOrderStatusEnum.Approved && pjdCommitmentChangeOrder.Revise_Commitment == true)
							{
								commitmentItem.Approved_Commitment_CO_Amount = commitmentItem.Approved_Commitment_CO_Amount - pJDCommitmentChangeOrderDetail.Amount;
								commitmentItem.Approved_Commitment_CO_Units = commitmentItem.Approved_Commitment_CO_Units - pJDCommitmentChangeOrderDetail.Units;

								commitment.Approved_Commitment_CO_Amount = commitment.Approved_Commitment_CO_Amount - pJDCommitmentChangeOrderDetail.Amount;
								commitment.Approved_Commitment_CO_Tax_Amount = commitment.Approved_Commitment_CO_Tax_Amount - pJDCommitmentChangeOrderDetail.Tax;

								commitmentItem.Approved_Commitment_CO_Tax_Amount = commitmentItem.Approved_Commitment_CO_Tax_Amount - pJDCommitmentChangeOrderDetail.Tax;
							}
							else if (pjdCommitmentChangeOrder.Status == (short)PJCommitmentChangeOrderStatusEnum.Pending)
							{
								commitmentItem.Pending_Commitment_CO_Amount = commitmentItem.Pending_Commitment_CO_Amount - pJDCommitmentChangeOrderDetail.Amount;
								commitmentItem.Pending_Commitment_CO_Units = commitmentItem.Pending_Commitment_CO_Units - pJDCommitmentChangeOrderDetail.Units;

								commitment.Pending_Commitment_CO_Amount = commitment.Pending_Commitment_CO_Amount - pJDCommitmentChangeOrderDetail.Amount;
								commitment.Pending_Commitment_CO_Tax_Amount = commitment.Pending_Commitment_CO_Tax_Amount - pJDCommitmentChangeOrderDetail.Tax;

								commitmentItem.Pending_Commitment_CO_Tax_Amount = commitmentItem.Pending_Commitment_CO_Tax_Amount - pJDCommitmentChangeOrderDetail.Tax;
							}

							// Both records are written even when no amount branch ran, so the
							// cleared link fields are saved.
							jcmCommitmentRepository.Update(commitment);
							jcmCommitmentItemRepository.Update(commitmentItem);
						}

						// The detail row is removed only after its links and amounts are settled.
						pjCommitmentChangeOrderDetailRepository.Remove(new PJDCommitmentChangeOrderDetailKey
						{
							Commitment_CO_Detail_Index = pJDCommitmentChangeOrderDetail.Commitment_CO_Detail_Index
						});
					}

					// Contacts for the CCO and all its detail indexes are removed in one call
					// after the loop.
					pjDocumentContactRepository.RemoveMany(ccoIndex, pjdCommitmentChangeOrderDetails.Select(d => d.Commitment_CO_Detail_Index).ToList());
				}

				// The header goes last, after every detail that points to it.
				pjCommitmentChangeOrderRepository.Remove(new PJDCommitmentChangeOrderKey
				{ Commitment_CO_Index = ccoIndex });

				// Commit is the final step, so an exception part-way through leaves the deletes
				// and updates uncommitted.
				securedTransaction.Commit();
			}
		}

		/// <summary>
		/// Returns the new CCO index together with any errors from detail creation; the header is
		/// saved even when detail errors are reported.
		/// </summary>
		public PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO CreateCCOFromCommitment(PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO dto)
		{
			pjCommitmentChangeOrderValidator.ValidateCreateCCOFromCommitment(dto);

			// One timestamp feeds Date, DateStamp and TimeStamp so all three agree. "hh" is a
			// 12-hour clock with no AM/PM marker, so 14:05:09 is stored as "02:05:09".
			DateTime now = DateTime.Now;
			var commitmentBusEntity = jcCommitmentService.GetCommitment(dto.Commitment);
			// A commitment whose job has no matching project job gives null JobIndex and Job in
			// the header.
			PJJob job = pjJobRepository.GetByJcJob(commitmentBusEntity.Commitment.Job);

			// New header: index 0, Estimate status, zero total, not released and not revising the
			// commitment; contacts, number and text fields start empty.
			var pjdCommitmentChangeOrderSaveDTO = new PJDCommitmentChangeOrderSaveDTO
			{
				CommitmentCOIndex = 0,
				ToContactID = null,
				FromContactID = null,
				JobIndex = job?.JobIndex,
				Job = job?.Job,
				CommitmentIndex = commitmentBusEntity.Commitment.Doc_ID,
				Commitment = dto.Commitment,
				Vendor = commitmentBusEntity.Commitment.Vendor,
				Number = null,
				NumberSortKey = null,
				Description = null,
				Date = now,
				ScheduleImpact = null,
				RevisedCompletionDate = null,
				Scope = null,
				SignedDate = null,
				CCOMiscText = null,
				Status = PJCommitmentChangeOrderStatusEnum.Estimate.GetDescription(),
				ReleaseToAccounting = false,
				ReviseCommitment = false,
				Total = 0,
				CommitmentCoNotes = null,
				OperatorStamp = null,
				DateStamp = now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
				TimeStamp = now.ToString("hh:mm:ss", CultureInfo.InvariantCulture),
				RowID = null,
			};

			// Assigned inside the transaction delegate and read after it returns.
			PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO result = null;

			ExecutePervasiveTransaction(() =>
			{
				// Goes through the public Save so the new header takes the same save path as any
				// other save; its returned DTO supplies the index the details attach to.
				PJDCommitmentChangeOrderSaveDTO savedPjdCommitmentChangeOrderDTO = this.Save(pjdCommitmentChangeOrderSaveDTO);

				var requestDTO = new PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO()
				{
					Commitment = savedPjdCommitmentChangeOrderDTO.Commitment,
					CommitmentCOIndex = savedPjdCommitmentChangeOrderDTO.CommitmentCOIndex,
					CRDIndexes = dto.ChangeRequestDetailIdList ?? new List<double>()
				};

				// The detail service reports failures in Errors, which are passed to the caller
				// unchanged.
				PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO pjdCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO = this.pjdCommitmentChangeOrderDetailService.CreateCCODsFromCRDetails(requestDTO);

				result = new PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO()
				{
					CommitmentCOIndex = savedPjdCommitmentChangeOrderDTO.CommitmentCOIndex,
					Errors = pjdCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO.Errors,
				};
			});

			return result;
		}		
	}
}
