namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="RMS"/> record. This does not allow a user to set
	/// the <see cref="RMS.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class RMSMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eRMS"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="RMS"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eRMS fieldName, string value)
		{
			// The key is the eRMS member's name and must match a Definition entry exactly,
			// including the spelling PayersStateNumber.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  RMS
	/// </summary>
	internal class RMS
	{
		/// <summary>
		/// Definition chosen by AATRIX for the RMS record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The third entry reads PayersStateNumber here,
			// while RDS and RIS use PayerStateNumber.
			return new string[]
			{
				"RMS",
				"State",
				"PayersStateNumber",
				"TaxableAmount",
				"TaxWithheld"
			};
		}
	}
}
