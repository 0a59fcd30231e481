using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Helpers.TransactionPropertyHandlers;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Represents a transaction property handler that does nothing.
	/// Since most properties may not be handled, using a no-op handler is better than passing null.
	/// </summary>
	public class TransactionPropertyNoOpHandler
		: TransactionPropertyHandler
	{
		/// <summary>
		/// Lets properties with no mapping go through the same Process call without a null check.
		/// </summary>
		internal override void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			JCTransaction oldTransaction,
			JCTransaction newTransaction,
			TransactionPropertyHandlerState state)
		{
			// Do nothing!
		}
	}
}
