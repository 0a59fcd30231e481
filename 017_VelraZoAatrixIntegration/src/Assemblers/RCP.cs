namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="RCP"/> record. This does not allow a user to set
	/// the <see cref="RCP.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class RCPMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eRCP"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="RCP"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eRCP fieldName, string value)
		{
			// The lookup goes by the eRCP member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	/// This class implements the AATRIX Record Assembly definition for <see cref="RCP"/> records. This record is used to send a recipient's data.
	/// </summary>
	internal class RCP
	{
		/// <summary>
		/// Definition chosen by AATRIX for the RCP record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The recipient fields follow in output order:
			// identity first, then address, then the flags. Reordering them changes which column
			// each value lands in.
			return new string[]
			{
				"RCP",
				"RecipientTIN",
				"TINType",
				"CompanyName",
				"FirstName",
				"MiddleName",
				"LastName",
				"Name",
				"AdditionalNames",
				"AddressLine1",
				"AddressLine2",
				"City",
				"State",
				"ZIPCode",
				"AccountNumber",
				"SecondTINNotice",
				"Changed",
				"NonUSState",
				"NonUSPostalCode",
				"CountryCode",
				"RecipientCode",
				"NationalIDNumber",
				"InternalID",
				"NationalEIN",
				"Electronic1099",
				"EmailAddress",
				"FATCA",
				"SortText"
			};
		}
	}
}
