namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="EFB"/> record. This does not allow a user to set
	/// the <see cref="EFB.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class EFBMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eEFB"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="EFB"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eEFB fieldName, string value)
		{
			// The lookup goes by the eEFB member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  EFB
	/// </summary>
	internal class EFB
	{
		/// <summary>
		/// Definition chosen by AATRIX for the EFB record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier, followed by four fields in output order. The
			// FringeBenefitId field matches the one in CFB.
			return new string[]
			{
				"EFB",
				"FringeBenefitId",
				"HourlyRate",
				"PaymentMethod",
				"FringeId"
			};
		}
	}
}
