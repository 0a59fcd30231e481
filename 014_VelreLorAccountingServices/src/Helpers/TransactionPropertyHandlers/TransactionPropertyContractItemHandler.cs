/*
 * Only for revenue transactions, records the contract item's old and new values in the shared
 * handler state for later steps. Neither transaction is changed, and other transaction types are
 * ignored.
 */
namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Defines a <see cref="PJChangeManagementTransactionMapper.JCTransactionPropertyInfo.ContractItem"/> handler.
	/// </summary>
	public class TransactionPropertyContractItemHandler
		: TransactionPropertyHandler
	{
		internal override void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			AccountingCore.Entities.JCTransaction oldTransaction,
			AccountingCore.Entities.JCTransaction newTransaction,
			Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
		{
			// SaaS[7.6.13-2780-002.012] [ADDED BEGIN]
			if (state.TransactionType == TransactionType.CE_TRANTYPE_REVENUE)
			{
				// The direct cast throws InvalidCastException for a non-string value. Null and
				// blank strings become empty.
				state.ContractData.Old.ContractItem = NullOrWhitespaceCoalesce((string)propertyInfo.OldValue);
				state.ContractData.New.ContractItem = NullOrWhitespaceCoalesce((string)propertyInfo.NewValue);
			}
			// SaaS[7.6.13-2780-002.012] [ADDED END]
		}
	}
}
