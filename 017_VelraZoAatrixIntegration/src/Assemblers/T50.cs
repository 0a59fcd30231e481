namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="T50"/> record. This does not allow a user to set
	/// the <see cref="T50.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class T50Map : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eT50"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="T50"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eT50 fieldName, string value)
		{
			// The lookup goes by the eT50 member's name, which must equal the single field name in
			// Definition.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  T50
	/// </summary>
	internal class T50
	{
		/// <summary>
		/// Definition chosen by AATRIX for the T50 record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier, followed by one data field.
			return new string[]
			{
				"T50",
				"ConstructionSubcontractorPayments"
			};
		}
	}
}
