namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="CSI"/> record. This does not allow a user to set
	/// the <see cref="CSI.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class CSIMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eCSI"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="CSI"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eCSI fieldName, string value)
		{
			// The lookup goes by the eCSI member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  CSI
	/// </summary>
	internal class CSI
	{
		/// <summary>
		/// Definition chosen by AATRIX for the CSI record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The Unused placeholder in the fifth position keeps
			// TotalWagesAndTips and the fields after it in their columns.
			return new string[]
			{
				"CSI",
				"State",
				"CheckDate",
				"PIM_ID",
				"Unused",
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
