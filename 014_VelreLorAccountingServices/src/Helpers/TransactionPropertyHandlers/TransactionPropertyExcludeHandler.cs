/*
 * Only for revenue transactions, stores the old and new exclude-from-contract flags in the shared
 * handler state. A null value counts as false.
 */
namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Defines a <see cref="PJChangeManagementTransactionMapper.JCTransactionPropertyInfo.Exclude"/> handler.
	/// </summary>
	public class TransactionPropertyExcludeHandler
		: TransactionPropertyHandler
	{
		internal override void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			AccountingCore.Entities.JCTransaction oldTransaction,
			AccountingCore.Entities.JCTransaction newTransaction,
			Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
		{
			// SaaS[7.6.13-2780-002.010] [ADDED BEGIN]
			if (state.TransactionType == TransactionType.CE_TRANTYPE_REVENUE)
			{
				// Unboxing a non-null value that is not a bool throws InvalidCastException.
				state.ExcludeFromContract.Old = (propertyInfo.OldValue is null) ? false : (bool)propertyInfo.OldValue;
				state.ExcludeFromContract.New = (propertyInfo.NewValue is null) ? false : (bool)propertyInfo.NewValue;
			}
			// SaaS[7.6.13-2780-002.010] [ADDED END]
		}
	}
}
