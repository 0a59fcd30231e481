/*
 * Builds change-management transaction mappers for a change request, in either an estimate form or
 * a revenue form, and hands each one the repositories this factory holds. Both create methods
 * throw on a null request. Each then seeds the new mapper with the request's job, change request
 * index, change order index and contract through InitializeAndAssignCommonValues before returning
 * it. The revenue mapper also takes the contract item repository and the job detail, which is
 * fetched for the request's job on each call. The estimate mapper receives only three
 * repositories.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Helpers;

namespace VelreLor.AccountingServices.Helpers
{
	// SaaS[New Class] PJChangeManagementTransactionMapperFactory

	/// <summary>
	/// Defines a factory for <see cref="PJChangeManagementTransactionMapper"/> objects.
	/// </summary>
	public class PJChangeManagementTransactionMapperFactory
		: IPJChangeManagementTransactionMapperFactory
	{
		/// <summary>
		/// Shared by every mapper this factory creates. The contract item and job master
		/// repositories are used only on the revenue path.
		/// </summary>
		private readonly ICNContractItemRepository _contractItemRepository;
		private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
		private readonly IJCStandardCategoryRepository _standardCategoryRepository;
		private readonly IJCMCostCodeRepository _costCodeRepository;
		private readonly Accounting.IJCMasterRepository _jcMasterRepository;

		public PJChangeManagementTransactionMapperFactory(
			IJCCostControlSettingsRepository costControlSettingsRepository,
			IJCStandardCategoryRepository standardCategoryRepository,
			IJCMCostCodeRepository costCodeRepository,
			ICNContractItemRepository contractItemRepository,
			Accounting.IJCMasterRepository jcMasterRepository)
		{
			_jcCostControlSettingsRepository = costControlSettingsRepository;
			_standardCategoryRepository = standardCategoryRepository;
			_costCodeRepository = costCodeRepository;
			_contractItemRepository = contractItemRepository;
			_jcMasterRepository = jcMasterRepository;
		}

		/// <inheritdoc />
		public IPJChangeManagementTransactionMapper CreateForEstimates(PJChangeRequest request)
		{
			if (request is null)
			{
				throw new ArgumentNullException(nameof(request));
			}
			var result = new PJChangeManagementEstimateTransactionMapper(
				_jcCostControlSettingsRepository, _standardCategoryRepository, _costCodeRepository);

			result.InitializeAndAssignCommonValues(
				request.Job, request.Change_Request_Index, request.Change_Order_Index, request.Contract);
			return result;
		}

		/// <inheritdoc />
		public IPJChangeManagementTransactionMapper CreateForRevenue(PJChangeRequest request)
		{
			if (request is null)
			{
				throw new ArgumentNullException(nameof(request));
			}

			// Fetched once per call before the mapper is built, so each revenue mapper gets the
			// job detail as it stood at creation.
			var jobDetail = _jcMasterRepository.GetJobDetail(request.Job);
			var result = new PJChangeManagementRevenueTransactionMapper(
				_jcCostControlSettingsRepository, _standardCategoryRepository,
				_costCodeRepository, _contractItemRepository, jobDetail);

			result.InitializeAndAssignCommonValues(
				request.Job, request.Change_Request_Index, request.Change_Order_Index, request.Contract);
			return result;
		}
	}
}
