/*
 * Copies the Extra field's old and new values onto the matching transactions for every transaction
 * type. Null, whitespace and non-string values become empty strings.
 */
namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Defines a <see cref="PJChangeManagementTransactionMapper.JCTransactionPropertyInfo.Extra"/> handler.
	/// </summary>
	public class TransactionPropertyExtraHandler
		: TransactionPropertyHandler
	{
		internal override void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			AccountingCore.Entities.JCTransaction oldTransaction,
			AccountingCore.Entities.JCTransaction newTransaction,
			Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
		{
			oldTransaction.Extra = NullOrWhitespaceCoalesce(propertyInfo.OldValue as string);
			newTransaction.Extra = NullOrWhitespaceCoalesce(propertyInfo.NewValue as string);
		}
	}
}
