namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="R8G"/> record. This does not allow a user to set
	/// the <see cref="R8G.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class R8GMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eR8G"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="R8G"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eR8G fieldName, string value)
		{
			// The enum member's name is the lookup key, so each eR8G name must match a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  R8G
	/// </summary>
	internal class R8G
	{
		/// <summary>
		/// Definition chosen by AATRIX for the R8G record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Index 0 is the record identifier and the later entries give the field order. The
			// trailing nulls are kept as positions in the array, so removing them changes the
			// array length.
			return new string[]
			{
				"R8G",
				"MortgageInterest",
				"PointsPaid",
				"OverpaidInterestRefund",
				"BlankBox",
				null,
				null,
				null,
				null,
				null,
				null,
				null
			};
		}
	}
}
