using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingCore;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
	/// <summary>
	/// Defines a <see cref="PJChangeManagementTransactionMapper.JCTransactionPropertyInfo.Units"/> handler.
	/// </summary>
	public class TransactionPropertyUnitsHandler
		: TransactionPropertyHandler
	{
		internal override void DoProcess(
			PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo,
			AccountingCore.Entities.JCTransaction oldTransaction,
			AccountingCore.Entities.JCTransaction newTransaction,
			Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
		{
			// SaaS[7.6.13-2780-002.013] [ADDED BEGIN]
			var oldValue = (double)propertyInfo.OldValue;
			var newValue = (double)propertyInfo.NewValue;

			if (TransactionType.CE_TRANTYPE_EST == state.TransactionType)
			{
				// Zero values leave units untouched; the old side is negated, e.g. old 5 becomes
				// -5.
				if (AcctgMath.IsNotZero(oldValue))
				{
					oldTransaction.Units = -oldValue;
				}

				if (AcctgMath.IsNotZero(newValue))
				{
					newTransaction.Units = newValue;
				}
			}
			else if (state.TransactionType == TransactionType.CE_TRANTYPE_REVENUE)
			{
				// Contract units are only recorded when the contract item is priced per unit.
				if (state.ContractItemUnitPrice.Old && AcctgMath.IsNotZero(oldValue))
				{
					state.ContractData.Old.Units = -oldValue;
				}

				if (state.ContractItemUnitPrice.New && AcctgMath.IsNotZero(newValue))
				{
					state.ContractData.New.Units = newValue;
				}
			}

			// ASSUMPTION: We need to store the base unit values to be used 
			// in the SubsidiaryLedgerWorkType.CM_UPDTYPE_JOBMATL update type
			// because we need to sum the amount from existing and requested 
			// if the following conditions are met:
			// 1. The request is actual
			// 2. billing method is cost plus
			// 3. itemUnitPrice is False
			// 4. Entry UnitCost is 0
			if (TransactionGroupType.TRAN_GROUPTYPE_ALL == state.TransactionGroup)
			{
				state.QuantityAllGroup.Old = oldTransaction.Units;
				state.QuantityAllGroup.New = newTransaction.Units;
			}
			// SaaS[7.6.13-2780-002.013] [ADDED END]
		}
	}
}
