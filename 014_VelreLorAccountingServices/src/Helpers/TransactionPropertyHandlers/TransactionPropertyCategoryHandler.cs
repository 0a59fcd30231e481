/*
 * Copies the category's old and new values onto the matching transactions for every transaction
 * type. A null, whitespace or non-string value becomes an empty string.
 */
namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Defines a <see cref="PJChangeManagementTransactionMapper.JCTransactionPropertyInfo.Category"/> handler.
	/// </summary>
	public class TransactionPropertyCategoryHandler
		: TransactionPropertyHandler
	{
		internal override void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			AccountingCore.Entities.JCTransaction oldTransaction,
			AccountingCore.Entities.JCTransaction newTransaction,
			Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
		{
			// The `as string` cast turns a non-string value into null, which the coalesce then
			// maps to empty.
			oldTransaction.Category = NullOrWhitespaceCoalesce(propertyInfo.OldValue as string);
			newTransaction.Category = NullOrWhitespaceCoalesce(propertyInfo.NewValue as string);
		}
	}
}
