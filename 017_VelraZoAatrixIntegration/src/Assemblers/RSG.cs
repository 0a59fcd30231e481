namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assemblers for the AATRIX <see cref="RSG"/> record. This does not allow a user to set
	/// the <see cref="RSG.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class RSGMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eRSG"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="RSG"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eRSG fieldName, string value)
		{
			// The lookup goes by the eRSG member's name and must match a Definition entry exactly,
			// including the spelling TranferorReceived.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  RSG
	/// </summary>
	internal class RSG
	{
		/// <summary>
		/// Definition chosen by AATRIX for the RSG record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The fields follow in output order, and the names
			// are matched exactly as written, so TranferorReceived is a key as it stands.
			return new string[]
			{
				"RSG",
				"DateOfClosing",
				"GrossProceeds",
				"AddressLegalDescription",
				"AddressLine2",
				"City",
				"State",
				"ZipCode",
				"TimberRoyalties",
				"LumpSumTimberPayment",
				"TranferorReceived",
				"BuyerPartRealEstateTax"
			};
		}
	}
}
