/*
 * Base for the property handlers. Process rejects a null property info, either null transaction or
 * null state with ArgumentNullException, then calls the subclass's DoProcess. Because DoProcess is
 * internal, code outside the assembly goes through Process and always gets these checks.
 * NullOrWhitespaceCoalesce gives subclasses one way to normalise blank strings.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Helpers.TransactionPropertyHandlers;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Represents common logic among all transaction property handlers.
	/// </summary>
	public abstract class TransactionPropertyHandler
		: ITransactionPropertyHandler
	{
		internal abstract void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			JCTransaction oldTransaction,
			JCTransaction newTransaction,
			TransactionPropertyHandlerState state);

		/// <inheritdoc />
		public void Process(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			JCTransaction oldTransaction,
			JCTransaction newTransaction,
			TransactionPropertyHandlerState state)
		{
			// SaaS[7.6.13-2780-002.008] [ADDED BEGIN]
			if (propertyInfo is null)
			{
				throw new ArgumentNullException(nameof(propertyInfo));
			}
			if (oldTransaction is null)
			{
				throw new ArgumentNullException(nameof(oldTransaction));
			}
			if (newTransaction is null)
			{
				throw new ArgumentNullException(nameof(newTransaction));
			}
			if (state is null)
			{
				throw new ArgumentNullException(nameof(state));
			}
			// SaaS[7.6.13-2780-002.008] [ADDED END]
			DoProcess(propertyInfo, oldTransaction, newTransaction, state);
		}

		/// <summary>
		/// Does not trim: "  " becomes "", but " A1 " is returned unchanged.
		/// </summary>
		internal string NullOrWhitespaceCoalesce(string s)
		{
			return string.IsNullOrWhiteSpace(s) ? string.Empty : s;
		}
	}
}
