namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="ROE"/> record. This does not allow a user to set
	/// the <see cref="ROE.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class ROEMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eROE"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="ROE"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eROE fieldName, string value)
		{
			// The lookup goes by the eROE member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  ROE
	/// </summary>
	internal class ROE
	{
		/// <summary>
		/// Definition chosen by AATRIX for the ROE record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. InsurableEarnings runs from 1 to 53 in sequence.
			// HolidayPay and HolidayPayDate 1–3 sit in the middle of the list, while 4–10 are
			// appended at the end, so new fields go after HolidayPayDate10 to keep earlier
			// positions fixed.
			return new string[]
			{
				"ROE",
				"SerialNumber",
				"OriginalSerialNumber",
				"EmployeeID",
				"PayPeriodType",
				"FirstDateWorked",
				"LastPaidDate",
				"LastPayPeriodDate",
				"Occupation",
				"ExpectedRecallDate",
				"ExpectedRecallCode",
				"TotalInsurableHours",
				"TotalInsurableEarnings",
				"InsurableEarnings1",
				"InsurableEarnings2",
				"InsurableEarnings3",
				"InsurableEarnings4",
				"InsurableEarnings5",
				"InsurableEarnings6",
				"InsurableEarnings7",
				"InsurableEarnings8",
				"InsurableEarnings9",
				"InsurableEarnings10",
				"InsurableEarnings11",
				"InsurableEarnings12",
				"InsurableEarnings13",
				"InsurableEarnings14",
				"InsurableEarnings15",
				"InsurableEarnings16",
				"InsurableEarnings17",
				"InsurableEarnings18",
				"InsurableEarnings19",
				"InsurableEarnings20",
				"InsurableEarnings21",
				"InsurableEarnings22",
				"InsurableEarnings23",
				"InsurableEarnings24",
				"InsurableEarnings25",
				"InsurableEarnings26",
				"InsurableEarnings27",
				"InsurableEarnings28",
				"InsurableEarnings29",
				"InsurableEarnings30",
				"InsurableEarnings31",
				"InsurableEarnings32",
				"InsurableEarnings33",
				"InsurableEarnings34",
				"InsurableEarnings35",
				"InsurableEarnings36",
				"InsurableEarnings37",
				"InsurableEarnings38",
				"InsurableEarnings39",
				"InsurableEarnings40",
				"InsurableEarnings41",
				"InsurableEarnings42",
				"InsurableEarnings43",
				"InsurableEarnings44",
				"InsurableEarnings45",
				"InsurableEarnings46",
				"InsurableEarnings47",
				"InsurableEarnings48",
				"InsurableEarnings49",
				"InsurableEarnings50",
				"InsurableEarnings51",
				"InsurableEarnings52",
				"InsurableEarnings53",
				"ROEReason",
				"ROEReasonComment",
				"ROEContact",
				"ROEContactPhone",
				"VacationPayAmount",
				"VacationPayCode",
				"HolidayPay1",
				"HolidayPayDate1",
				"HolidayPay2",
				"HolidayPayDate2",
				"HolidayPay3",
				"HolidayPayDate3",
				"OtherMonies1",
				"OtherMoniesCode1",
				"OtherMonies2",
				"OtherMoniesCode2",
				"OtherMonies3",
				"OtherMoniesCode3",
				"Comments",
				"SickLeaveReceived",
				"SickLeaveStartDate",
				"SickLeavePeriodType",
				"GWLIPaymentNotEI",
				"GWLIPaymentStartDateNotEI",
				"GWLIPaymentPeriodTypeNotEI",
				"MPCPayment",
				"MPCPaymentStartDate",
				"MPCPaymentPeriodType",
				"Language",
				"IssuerPhone",
				"Certifier",
				"CertificationDate",
				"VacationPayStartDate",
				"VacationPayEndDate",
				"OtherMoniesPay1StartDate",
				"OtherMoniesPay1EndDate",
				"OtherMoniesPay2StartDate",
				"OtherMoniesPay2EndDate",
				"OtherMoniesPay3StartDate",
				"OtherMoniesPay3EndDate",
				"GWLIPaymentEI",
				"GWLIPaymentStartDateEI",
				"GWLIPaymentPeriodTypeEI",
				"SickLeaveEndDate",
				"GWLIPaymentEndDateNotEI",
				"GWLIPaymentEndDateEI",
				"MPCPaymentEndDate",
				"HolidayPay4",
				"HolidayPayDate4",
				"HolidayPay5",
				"HolidayPayDate5",
				"HolidayPay6",
				"HolidayPayDate6",
				"HolidayPay7",
				"HolidayPayDate7",
				"HolidayPay8",
				"HolidayPayDate8",
				"HolidayPay9",
				"HolidayPayDate9",
				"HolidayPay10",
				"HolidayPayDate10"
			};
		}
	}
}
