namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="AGG"/> record. This does not allow a user to set
	/// the <see cref="AGG.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class AGGMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eAGG"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="AGG"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eAGG fieldName, string value)
		{
			// The lookup goes by the eAGG member's name, which must equal a Definition entry
			// exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  AGG
	/// </summary>
	internal class AGG
	{
		/// <summary>
		/// Definition chosen by AATRIX for the AGG record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier, followed by three fields in output order.
			return new string[]
			{
				"AGG",
				"MemberName",
				"MemberEIN",
				"HighestMonthlyAverage"
			};
		}
	}
}
