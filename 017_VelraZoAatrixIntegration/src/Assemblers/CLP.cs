namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="CLP"/> record. This does not allow a user to set
	/// the <see cref="CLP.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class CLPMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eCSP"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="CLP"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eCSP fieldName, string value)
		{
			// This method takes an eCSP field, so the name of the member passed in is looked up
			// against this map's fields.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  CLP
	/// </summary>
	internal class CLP
	{
		/// <summary>
		/// Definition chosen by AATRIX for the CLP record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The field names after it are the same as in CSP.
			return new string[]
			{
				"CLP",
				"State",
				"CheckDate",
				"PIM_ID",
				"Payment",
				"PaymentDate"
			};
		}
	}
}
