using VelreLor.AccountingCore;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Defines a <see cref="PJChangeManagementTransactionMapper.JCTransactionPropertyInfo.UnitCost"/> handler.
	/// </summary>
	public class TransactionPropertyUnitCostHandler
		: TransactionPropertyHandler
	{
		internal override void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			AccountingCore.Entities.JCTransaction oldTransaction,
			AccountingCore.Entities.JCTransaction newTransaction,
			Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
		{
			// SaaS[7.6.13-2780-002.014] [ADDED BEGIN]
			var isEstimate = state.TransactionType == TransactionType.CE_TRANTYPE_EST;
			if (isEstimate)
			{
				// The old unit cost is negated to reverse it; a null value counts as zero.
				oldTransaction.UnitCost = (propertyInfo.OldValue is null)
					? 0.0
					: -(double)propertyInfo.OldValue;

				newTransaction.UnitCost = (propertyInfo.NewValue is null)
					? 0.0
					: (double)propertyInfo.NewValue;

				// ASSUMPTION: Unit price and Quantity are interchangeable.

				// ASSUMPTION: We need to set
				// old units = quantity (UnitCost == 0) and 
				// new units = quantity (UnitCost != 0).
				if (AcctgMath.IsNotZero(state.QuantityAllGroup.Old)
					&& AcctgMath.IsZero(oldTransaction.Units) && AcctgMath.IsNotZero(oldTransaction.UnitCost))
				{
					oldTransaction.Units = state.QuantityAllGroup.Old;
				}
				if (AcctgMath.IsNotZero(state.QuantityAllGroup.New)
					&& AcctgMath.IsZero(newTransaction.Units) && AcctgMath.IsNotZero(newTransaction.UnitCost))
				{
					newTransaction.Units = state.QuantityAllGroup.New;
				}
			}
			// SaaS[7.6.13-2780-002.014] [ADDED END]
		}
	}
}
