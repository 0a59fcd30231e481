namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="FFD"/> record. This does not allow a user to set
	/// the <see cref="FFD.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class FFDMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eFFD"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="FFD"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eFFD fieldName, string value)
		{
			// The lookup goes by the eFFD member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  FFD
	/// </summary>
	internal class FFD
	{
		/// <summary>
		/// Definition chosen by AATRIX for the FFD record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier, followed by six fields in output order.
			return new string[]
			{
				"FFD",
				"FormName",
				"FieldName",
				"ItemNumber",
				"FieldValue",
				"State",
				"FfdId"
			};
		}
	}
}
