using VelreLor.AccountingCore;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Defines a <see cref="PJChangeManagementTransactionMapper.JCTransactionPropertyInfo.Amount"/> handler.
	/// </summary>
	public class TransactionPropertyAmountHandler
		: TransactionPropertyHandler
	{
		internal override void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			AccountingCore.Entities.JCTransaction oldTransaction,
			AccountingCore.Entities.JCTransaction newTransaction,
			Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
		{
			// SaaS[7.6.13-2780-002.005] [ADDED BEGIN]
			var oldValue = (double)propertyInfo.OldValue;
			// Zero amounts leave the transaction amount untouched; the old side is negated so it
			// reverses the prior value, e.g. old 12.345 becomes -12.35.
			if (AcctgMath.IsNotZero(oldValue))
			{
				// SaaS- Round the value 
				oldTransaction.Amount = AcctgMath.Round(-oldValue, 2);
			}

			var newValue = (double)propertyInfo.NewValue;
			if (AcctgMath.IsNotZero(newValue))
			{
				// SaaS- Round the value 
				newTransaction.Amount = AcctgMath.Round(newValue, 2);
			}

			// Contract data is written even for zero values, so for actual transactions it always
			// holds the rounded pair.
			if (state.TransactionType == TransactionType.CE_TRANTYPE_REVENUE)
			{
				// SaaS- Round the value 
				state.ContractData.Old.Amount = AcctgMath.Round(-oldValue, 2);

				// SaaS- Round the value 
				state.ContractData.New.Amount = AcctgMath.Round(newValue, 2);
			}
			// SaaS[7.6.13-2780-002.005] [ADDED END]
		}
	}
}
