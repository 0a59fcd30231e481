namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="RIG"/> record. This does not allow a user to set
	/// the <see cref="RIG.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class RIGMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eRIG"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="RIG"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eRIG fieldName, string value)
		{
			// The lookup goes by the eRIG member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  RIG
	/// </summary>
	internal class RIG
	{
		/// <summary>
		/// Definition chosen by AATRIX for the RIG record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The fields follow in output order, and appending
			// keeps existing positions unchanged.
			return new string[]
			{
				"RIG", 
				"InterestIncome",
				"EarlyWithdrawalPenalty",
				"InterestOnSavingsBonds",
				"FederalTaxWithheld",
				"InvestmentExpenses",
				"TaxExemptInterest",
				"PrivateActivityBondInterest",
				"DestinationState",
				"CUSIPNumber",
				"MarketDiscount",
				"BondPremium",
				"TaxExemptBondPremium",
				"BondPremiumOnTreasuryObligations"
			};
		}
	}
}
