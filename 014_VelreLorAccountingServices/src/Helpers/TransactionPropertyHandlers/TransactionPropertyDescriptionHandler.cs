/*
 * Sets the new description as given, and marks the old one as a reversal when it has text.
 */
using VelreLor.AccountingCore.Properties;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Defines a <see cref="PJChangeManagementTransactionMapper.JCTransactionPropertyInfo.Description"/> handler.
	/// </summary>
	public class TransactionPropertyDescriptionHandler
		: TransactionPropertyHandler
	{
		internal override void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			AccountingCore.Entities.JCTransaction oldTransaction,
			AccountingCore.Entities.JCTransaction newTransaction,
			Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
		{
			newTransaction.Description = NullOrWhitespaceCoalesce(propertyInfo.NewValue as string);

			// For example, an old value of "Pour slab" becomes "(Rev)Pour slab", while a blank old
			// value gives an empty string. The direct cast throws for a non-string value.
			if (!string.IsNullOrWhiteSpace((string)propertyInfo.OldValue))
			{
				oldTransaction.Description = "(Rev)" + propertyInfo.OldValue;
			}
			else
			{
				oldTransaction.Description = string.Empty;
			}
		}
	}
}
