namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="OCP"/> record. This does not allow a user to set
	/// the <see cref="OCP.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class OCPMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eOCP"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="OCP"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eOCP fieldName, string value)
		{
			// The lookup goes by the eOCP member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  OCP
	/// </summary>
	internal class OCP
	{
		/// <summary>
		/// Definition chosen by AATRIX for the OCP record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The first twelve fields have the same names and
			// order as in DGE.
			return new string[]
			{
				"OCP",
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
				"ContactPhone",
				"ContactPhoneExt"
			};
		}
	}
}
