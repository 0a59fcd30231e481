namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="ECV"/> record. This does not allow a user to set
	/// the <see cref="ECV.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class ECVMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eECV"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="ECV"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eECV fieldName, string value)
		{
			// The lookup goes by the eECV member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  ECV
	/// </summary>
	internal class ECV
	{
		/// <summary>
		/// Definition chosen by AATRIX for the <see cref="ECV"/> record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier, followed by ElectronicOnly. Then come twelve month
			// groups of three fields each (coverage code, employee share, safe-harbor code), then
			// three trailing fields. That gives 1 + 1 + 36 + 3 = 41 entries.
			return new string[]
			{
				"ECV",
				"ElectronicOnly",
				"JanCoverageCode",
				"JanEmployeeShare",
				"JanSafeHarborCode",
				"FebCoverageCode",
				"FebEmployeeShare",
				"FebSafeHarborCode",
				"MarCoverageCode",
				"MarEmployeeShare",
				"MarSafeHarborCode",
				"AprCoverageCode",
				"AprEmployeeShare",
				"AprSafeHarborCode",
				"MayCoverageCode",
				"MayEmployeeShare",
				"MaySafeHarborCode",
				"JunCoverageCode",
				"JunEmployeeShare",
				"JunSafeHarborCode",
				"JulCoverageCode",
				"JulEmployeeShare",
				"JulSafeHarborCode",
				"AugCoverageCode",
				"AugEmployeeShare",
				"AugSafeHarborCode",
				"SepCoverageCode",
				"SepEmployeeShare",
				"SepSafeHarborCode",
				"OctCoverageCode",
				"OctEmployeeShare",
				"OctSafeHarborCode",
				"NovCoverageCode",
				"NovEmployeeShare",
				"NovSafeHarborCode",
				"DecCoverageCode",
				"DecEmployeeShare",
				"DecSafeHarborCode",
				"PolicyOriginCode",
				"SelfInsuredEmployee",
				"PlanStartMonth"
			};

		}
	}
}
