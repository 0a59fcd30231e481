namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="EJW"/> record. This does not allow a user to set
	/// the <see cref="EJW.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class EJWMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eEJW"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="EJW"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eEJW fieldName, string value)
		{
			// The lookup goes by the eEJW member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  EJW
	/// </summary>
	internal class EJW
	{
		/// <summary>
		/// Definition chosen by AATRIX for the EJW record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. The regular, overtime, doubletime, fringe-benefit
			// and total hours each run in numbered sets of 1 to 7. The numbering is part of the
			// key, so the names and their order must stay as they are.
			return new string[]
			{
				"EJW",
				"JobID",
				"WeekEndDate",
				"WorkClassification",
				"JobGross",
				"TotalGross",
				"FICA",
				"FWH",
				"SWH",
				"SUI",
				"SDI",
				"Other",
				"Net",
				"RegularHourlyRate",
				"CashFringeHourlyRate",
				"RegularHours1",
				"RegularHours2",
				"RegularHours3",
				"RegularHours4",
				"RegularHours5",
				"RegularHours6",
				"RegularHours7",
				"OvertimeHourlyRate",
				"OvertimeHours1",
				"OvertimeHours2",
				"OvertimeHours3",
				"OvertimeHours4",
				"OvertimeHours5",
				"OvertimeHours6",
				"OvertimeHours7",
				"DoubletimeHourlyRate",
				"DoubletimeHours1",
				"DoubletimeHours2",
				"DoubletimeHours3",
				"DoubletimeHours4",
				"DoubletimeHours5",
				"DoubletimeHours6",
				"DoubletimeHours7",
				"SocialSecurity",
				"Medicare",
				"ClassLevel",
				"ClassPercent",
				"CashFringeOTHourlyRate",
				"CashFringeDTHourlyRate",
				"FringeBenefitHours1",
				"FringeBenefitHours2",
				"FringeBenefitHours3",
				"FringeBenefitHours4",
				"FringeBenefitHours5",
				"FringeBenefitHours6",
				"FringeBenefitHours7",
				"CheckNumber",
				"WorkClassificationCode",
				"TotalHours",
				"NonPrevailing",
				"CheckDate",
				"TotalHours1",
				"TotalHours2",
				"TotalHours3",
				"TotalHours4",
				"TotalHours5",
				"TotalHours6",
				"TotalHours7",
				"UnionDues",
				"ContainsEarningsDetail"
			};
		}
	}
}
