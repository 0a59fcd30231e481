namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="CMP"/> record. This does not allow a user to set
	/// the <see cref="CMP.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class CMPMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eCMP"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="CMP"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eCMP fieldName, string value)
		{
			// The lookup goes by the eCMP member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  CMP
	/// </summary>
	internal class CMP
	{
		/// <summary>
		/// Definition chosen by AATRIX for the CMP record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The company fields follow in output order, so a
			// new field belongs at the end to keep the existing columns in place.
			return new string[]
			{
				"CMP",
				"Name",
				"TradeName",
				"Address1",
				"Address2",
				"City",
				"State",
				"County",
				"CountyCode",
				"ZIPCode",
				"Country",
				"CountryCode",
				"CountryZIP",
				"DoingBusinessAsName",
				"Branch",
				"TaxArea",
				"PhoneNumber",
				"PhoneExt",
				"FaxNumber",
				"IndustryCode",
				"EIN",
				"StateID",
				"StateUnemploymentID",
				"ContactTitle",
				"ContactName",
				"ContactPhone",
				"ContactPhoneExt",
				"ContactAddress",
				"NumberOfEmployees",
				"WageBase",
				"EmailAddress",
				"DesigneeName",
				"DesigneePhone",
				"DesigneePIN",
				"TerminationDate",
				"ForeignState",
				"EmploymentCode",
				"NationalIDNumber",
				"KindOfEmployer"
			};
		}
	}
}
