namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="RDS"/> record. This does not allow a user to set
	/// the <see cref="RDS.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class RDSMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eRDS"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="RDS"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eRDS fieldName, string value)
		{
			// The key is the eRDS member's name, which must equal a Definition entry character for
			// character.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  RDS
	/// </summary>
	internal class RDS
	{
		/// <summary>
		/// Definition chosen by AATRIX for the RDS record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier, followed by four fields in output order. This list
			// is identical to RIS apart from the identifier.
			return new string[]
			{
				"RDS",
				"State",
				"PayerStateNumber",
				"TaxableAmount",
				"TaxWithheld"
			};
		}
	}
}
