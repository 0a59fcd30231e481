namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="PYR"/> record. This does not allow a user to set
	/// the <see cref="PYR.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class PYRMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="ePYR"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="PYR"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(ePYR fieldName, string value)
		{
			// The lookup goes by the ePYR member's name and must match a Definition entry exactly,
			// including the spelling TranserAgent.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  PYR
	/// </summary>
	internal class PYR
	{
		/// <summary>
		/// Definition chosen by AATRIX for the PYR record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The payer fields follow in output order, and the
			// names are matched exactly as written, so TranserAgent is a key as it stands.
			return new string[]
			{
				"PYR", 
				"PayerTIN",
				"CompanyName", 
				"FirstName", 
				"MiddleName", 
				"LastName", 
				"Name", 
				"TranserAgent", 
				"AddressLine1",
				"AddressLine2", 
				"City", 
				"State", 
				"ZIPCode", 
				"PhoneNumber", 
				"PayersRTN", 
				"Title", 
				"ContactName",	
				"EmailAddress", 
				"FaxNumber", 
				"NonUSStateProvince", 
				"NonUSPostalCode", 
				"NonUSCountryCode", 
				"NationalIDNumber" 
			};
		}
	}
}
