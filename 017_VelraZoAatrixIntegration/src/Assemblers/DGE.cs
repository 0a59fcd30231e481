namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="DGE"/> record. This does not allow a user to set
	/// the <see cref="DGE.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class DGEMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eDGE"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="DGE"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eDGE fieldName, string value)
		{
			// The lookup goes by the eDGE member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  DGE
	/// </summary>
	internal class DGE
	{
		/// <summary>
		/// Definition chosen by AATRIX for the DGE record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The first twelve field names match the start of
			// OCP, while the contact-name fields here come after ContactPhoneExt.
			return new string[]
			{
				"DGE",
				"CompanyName",
				"AddlCompanyName",
				"EIN",
				"AddressLine1",
				"AddressLine2",
				"City",
				"State",
				"ZIPCode",
				"NonUSState",
				"NonUSPostalCode",
				"Country",
				"CountryCode",
				"ContactFirstName",
				"ContactPhone",
				"ContactPhoneExt",
				"ContactMiddleName",
				"ContactLastName",
				"ContactNameSuffix"
			};
		}
	}
}
