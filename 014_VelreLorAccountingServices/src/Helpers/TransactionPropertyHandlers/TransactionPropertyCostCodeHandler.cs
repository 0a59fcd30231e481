using VelreLor.Accounting.Domain;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Defines a <see cref="PJChangeManagementTransactionMapper.JCTransactionPropertyInfo.CostCode"/> handler.
	/// </summary>
	public class TransactionPropertyCostCodeHandler
		: TransactionPropertyHandler
	{
		internal override void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			AccountingCore.Entities.JCTransaction oldTransaction,
			AccountingCore.Entities.JCTransaction newTransaction,
			Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
		{
			// SaaS[7.6.13-2780-002.009] [ADDED BEGIN]
			var oldCostCodeValue = NullOrWhitespaceCoalesce(propertyInfo.OldValue as string);
			var newCostCodeValue = NullOrWhitespaceCoalesce(propertyInfo.NewValue as string);
			
			// Estimates always carry the cost code and stop here.
			if (TransactionType.CE_TRANTYPE_EST == state.TransactionType)
			{
				oldTransaction.CostCode = oldCostCodeValue;
				newTransaction.CostCode = newCostCodeValue;
				return;
			}

			if (state.TransactionType == TransactionType.CE_TRANTYPE_REVENUE)
			{
				// For actuals the cost code is kept in state whether or not it is written to the
				// transactions.
				state.CostCode.Old = oldCostCodeValue;
				state.CostCode.New = newCostCodeValue;

				// If the job billing method is Cost Plus and the billing level
				// is not Category, the cost code is passed on with the actual
				// transaction.
				if (state.BillingMethod == AccountingCore.DTO.Enum.JobBillingMethods.CostPlus
					&& state.BillingLevel != BillingLevels.Category)
				{
					oldTransaction.CostCode = oldCostCodeValue;
					newTransaction.CostCode = newCostCodeValue;
				}
				else
				{
					oldTransaction.CostCode = string.Empty;
					newTransaction.CostCode = string.Empty;
				}
			}
			// SaaS[7.6.13-2780-002.009] [ADDED END]
		}
	}
}
