namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="GTO"/> record. This does not allow a user to set
	/// the <see cref="GTO.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class GTOMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eGTO"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="GTO"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eGTO fieldName, string value)
		{
			// The lookup goes by the eGTO member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  GTO
	/// </summary>
	internal class GTO
	{
		/// <summary>
		/// Definition chosen by AATRIX for the GTO record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The name Unused appears several times and holds
			// positions, so every other field depends on those placeholders staying where they
			// are.
			return new string[]
			{
				"GTO",
				"Unused",
				"CheckDate",
				"GrossPay",
				"NetPay",
				"Unused",
				"SSWages",
				"SSLiability",
				"MedicareWages",
				"MedicareLiability",
				"FedWages",
				"FedWithholdingLiability",
				"TaxableFUTAWages",
				"FUTALiability",
				"Unused",
				"Unused",
				"Unused",
				"Unused",
				"EIC",
				"SSTips",
				"TotalFUTAWages",
				"PayPeriodStart",
				"PayPeriodEnd",
				"Unused",
				"Unused",
				"Unused",
				"NineFortyDeposit",
				"NineFortyOneDeposit",
				"NineFortyThreeDeposit",
				"NineFortyFiveDeposit",
				"SSEmployerMatch",
				"MedicareEmployerMatch",
				"AdditionalMedicareTax",
				"AdditionalMedicareWages"
			};
		}
	}
}
