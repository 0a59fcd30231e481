namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Defines a <see cref="PJChangeManagementTransactionMapper.JCTransactionPropertyInfo.UnitPriceContractItem"/> handler.
	/// </summary>
	public class TransactionPropertyUnitPriceContractItemHandler
		: TransactionPropertyHandler
	{
		// SaaS[7.6.13-2780-002.016] [ADDED BEGIN]
		// ASSUMPTION: In the post mapping stage, the new/old units should be = to Current 
		// when ContractItemUnitPrice is True and the entry UnitCost is 0.
		internal override void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			AccountingCore.Entities.JCTransaction oldTransaction,
			AccountingCore.Entities.JCTransaction newTransaction,
			Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
		{
			// A null flag counts as false; the units handler reads these flags for actual
			// transactions, so this handler must run first.
			state.ContractItemUnitPrice.New = (propertyInfo.NewValue is null) ? false : (bool)propertyInfo.NewValue;
			state.ContractItemUnitPrice.Old = (propertyInfo.OldValue is null) ? false : (bool)propertyInfo.OldValue;
		}
		// SaaS[7.6.13-2780-002.016] [ADDED END]
	}
}
