namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="RIS"/> record. This does not allow a user to set
	/// the <see cref="RIS.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class RISMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eRIS"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="RIS"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eRIS fieldName, string value)
		{
			// The key is the eRIS member's name, which must equal a Definition entry character for
			// character.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  RIS
	/// </summary>
	internal class RIS
	{
		/// <summary>
		/// Definition chosen by AATRIX for the RIS record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier, followed by four fields in output order. This list
			// is identical to RDS apart from the identifier.
			return new string[]
			{
				"RIS",
				"State",
				"PayerStateNumber",
				"TaxableAmount",
				"TaxWithheld"
			};
		}
	}
}
