namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="CJI"/> record. This does not allow a user to set
	/// the <see cref="CJI.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class CJIMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eCJI"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="CJI"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eCJI fieldName, string value)
		{
			// The lookup goes by the eCJI member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  CJI
	/// </summary>
	internal class CJI
	{
		/// <summary>
		/// Definition chosen by AATRIX for the CJI record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The job fields come next, then the AC-prefixed
			// fields and then the PC-prefixed fields, all in output order.
			return new string[]
			{
				"CJI",
				"JobId",
				"Subcontractor",
				"ProjectName",
				"ProjectNumber",
				"Location",
				"ContractorType",
				"AwardingContractor",
				"ACAddress",
				"ACCity",
				"ACState",
				"ACZipCode",
				"ACPhoneNumber",
				"AwardDate",
				"FederalProjectNumber",
				"StateProjectNumber",
				"LicenseNumber",
				"ContractAmount",
				"County",
				"EstimatedCompletionDate",
				"EstimatedPercentComplete",
				"TypeOfWork",
				"PrimeContractor",
				"PCAddress",
				"PCCity",
				"PCState",
				"PCZipCode",
				"PCPhoneNumber",
				"PCEmailAddress"
			};
		}
	}
}
