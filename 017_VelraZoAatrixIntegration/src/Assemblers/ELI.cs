namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="ELI"/> record. This does not allow a user to set
	/// the <see cref="ELI.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class ELIMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eELI"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="ELI"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eELI fieldName, string value)
		{
			// The lookup goes by the eELI member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  ELI
	/// </summary>
	internal class ELI
	{
		/// <summary>
		/// Definition chosen by AATRIX for the ELI record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. AccountNumber is the last field here, whereas CLI
			// places it fifth, so the two layouts are not interchangeable.
			return new string[]
			{
				"ELI",
				"State",
				"CheckDate",
				"PIM_ID",
				"TotalWagesAndTips",
				"TaxableWagesAndTips",
				"Tips",
				"Amount",
				"Hours",
				"Days",
				"Weeks",
				"PayPeriodStart",
				"PayPeriodEnd",
				"AccountNumber"
			};
		}
	}
}
