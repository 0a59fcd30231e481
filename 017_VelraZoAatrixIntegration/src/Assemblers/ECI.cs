namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="ECI"/> record. This does not allow a user to set
	/// the <see cref="ECI.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class ECIMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eECI"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="ECI"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eECI fieldName, string value)
		{
			// The lookup goes by the eECI member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  ECI
	/// </summary>
	internal class ECI
	{
		/// <summary>
		/// Definition chosen by AATRIX for the ECI record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The person fields come next, then one coverage
			// field per month from Jan to Dec, giving 1 + 6 + 12 = 19 entries.
			return new string[]
			{
				"ECI",
				"SSN",
				"BirthDate",
				"FirstName",
				"MiddleName",
				"LastName",
				"Suffix",
				"JanCoverage",
				"FebCoverage",
				"MarCoverage",
				"AprCoverage",
				"MayCoverage",
				"JunCoverage",
				"JulCoverage",
				"AugCoverage",
				"SepCoverage",
				"OctCoverage",
				"NovCoverage",
				"DecCoverage"
			};
		}
	}
}
