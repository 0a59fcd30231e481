namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="EFF"/> record. This does not allow a user to set
	/// the <see cref="EFF.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class EFFMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eEFF"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="EFF"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eEFF fieldName, string value)
		{
			// The lookup goes by the eEFF member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  EFF
	/// </summary>
	internal class EFF
	{
		/// <summary>
		/// Definition chosen by AATRIX for the EFF record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier, followed by an id and a value.
			return new string[]
			{
				"EFF",
				"EFFId",
				"FieldValue"
			};
		}
	}
}
