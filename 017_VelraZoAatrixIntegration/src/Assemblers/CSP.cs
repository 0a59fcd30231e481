namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="CSP"/> record. This does not allow a user to set
	/// the <see cref="CSP.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class CSPMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eCSP"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="CSP"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eCSP fieldName, string value)
		{
			// The lookup goes by the eCSP member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  CSP
	/// </summary>
	internal class CSP
	{
		/// <summary>
		/// Definition chosen by AATRIX for the CSP record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier, followed by five fields in output order.
			return new string[]
			{
				"CSP",
				"State",
				"CheckDate",
				"PIM_ID",
				"Payment",
				"PaymentDate"
			};
		}
	}
}
