namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="CFB"/> record. This does not allow a user to set
	/// the <see cref="CFB.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class CFBMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eCFB"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="CFB"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eCFB fieldName, string value)
		{
			// The lookup goes by the eCFB member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  CFB
	/// </summary>
	internal class CFB
	{
		/// <summary>
		/// Definition chosen by AATRIX for the CFB record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier, and the fields follow in output order.
			// FringeBenefitId also appears in EFB, which presumably links the two records.
			return new string[]
			{
				"CFB",
				"FringeBenefitId",
				"BenefitType",
				"BenefitName",
				"Address",
				"City",
				"State",
				"ZIPCode",
				"PhoneNumber",
				"AccountNumber",
				"ContactPerson",
				"PaymentMethod"
			};
		}
	}
}
