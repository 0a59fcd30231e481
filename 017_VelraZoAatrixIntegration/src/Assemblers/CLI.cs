namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="CLI"/> record. This does not allow a user to set
	/// the <see cref="CLI.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class CLIMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eCSI"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="CLI"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eCSI fieldName, string value)
		{
			// This method takes an eCSI field, so the name of the member passed in is looked up
			// against this map's fields.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  CLI
	/// </summary>
	internal class CLI
	{
		/// <summary>
		/// Definition chosen by AATRIX for the CLI record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. AccountNumber sits fifth here, and Rate follows
			// Amount.
			return new string[]
			{
				"CLI",
				"State",
				"CheckDate",
				"PIM_ID",
				"AccountNumber",
				"TotalWagesAndTips",
				"TaxableWagesAndTips",
				"Tips",
				"Amount",
				"Rate",
				"Hours",
				"Days",
				"Weeks",
				"PayPeriodStart",
				"PayPeriodEnd"
			};
		}
	}
}
