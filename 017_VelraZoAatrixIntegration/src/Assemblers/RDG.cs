namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="RDG"/> record. This does not allow a user to set
	/// the <see cref="RDG.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class RDGMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eRDG"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="RDG"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eRDG fieldName, string value)
		{
			// The lookup goes by the enum member's name, so renaming an eRDG member breaks the
			// match with the Definition entry of the same text.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  RDG
	/// </summary>
	internal class RDG
	{
		/// <summary>
		/// Definition chosen by AATRIX for the RDG record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The other entries are field names in output order,
			// so inserting a name shifts every later field, including the UNUSED placeholders.
			return new string[]
			{
				"RDG",
				"TotalOrdinaryDividends",
				"TotalCapitalGainDist",
				"CollectiblesGain",
				"UNUSED",
				"Unrecaptured1250Gain",
				"Section1202Gain",
				"NondividendDist",
				"FederalTaxWithheld",
				"InvestmentExpenses",
				"CashLiquidationDist",
				"NoncashLiquidationDist",
				"QualifiedDividends",
				"UNUSED2",
				"DestinationState",
				"ExemptInterestDividends",
				"PrivateActivityBondIntDividends"
			};
		}
	}
}
