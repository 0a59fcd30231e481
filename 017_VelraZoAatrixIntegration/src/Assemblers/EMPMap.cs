namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="EMP"/> record. This does not allow a user to set
	/// the <see cref="EMP.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class EMPMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eEMP"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="EMP"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eEMP fieldName, string value)
		{
			// The lookup goes by the eEMP member's name, which becomes the key passed to the
			// string overload.
			this.SetData(fieldName.ToString(), value);
		}
	}
}
