namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="RMG"/> record. This does not allow a user to set
	/// the <see cref="RMG.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class RMGMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eRMG"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="RMG"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eRMG fieldName, string value)
		{
			// The lookup goes by the eRMG member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  RMG
	/// </summary>
	internal class RMG
	{
		/// <summary>
		/// Definition chosen by AATRIX for the RMG record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The field order is fixed, and the Unused
			// placeholder keeps the later fields in their positions.
			return new string[]
			{
				"RMG",
				"Rents",
				"Royalties",
				"OtherIncome",
				"FederalTaxWithheld",
				"FishingBoatProceeds",
				"MedicalPayments",
				"NonemployeeCompensation",
				"SubstitutePayments",
				"PayerMadeDirectSales",
				"CropInsuranceProceeds",
				"ExcessGoldenParachute",
				"ProceedsPaidToAttorney",
				"Unused",
				"Section409ADeferrals",
				"Section409AIncome",
				"DestinationState"
			};
		}
	}
}
