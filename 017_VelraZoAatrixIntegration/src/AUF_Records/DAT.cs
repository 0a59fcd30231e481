namespace VelraZo.AatrixIntegration.AUF_Records
{
	using System;
	using System.Text;

	/// <summary>
	/// This is the AUF structure implementation of the date record (DAT).
	/// 
	/// A date record should be provided, but only if the W-Rate and other AATRIX modules use date logic to identify filing periods.
	/// </summary>
	public class DAT
	{
		/// <summary>
		/// The fields start empty, so any setter that is never called leaves an empty field between
		/// tabs in GetRecord.
		/// </summary>
		private string _year = string.Empty;
		private string _quarter = string.Empty;
		private string _month = string.Empty;
		private string _firstDate = string.Empty;
		private string _lastDate = string.Empty;

		/// <summary>
		/// This method instantiates a Date record object <see cref="DAT"/> with the year, firstDate and lastDate. 
		/// after instantiating a Date record object - please call .SetMonth(n - where n = 1 to 12) and/or .SetQuarter(x where x = 1 to 4)
		/// </summary>
		/// <param name="year">The year of the filing period in 4 characters. (eg. 2003)</param>
		/// <param name="firstDate">First effective date of the filing period. (eg Q1 FirstDate would be "01/01/2007" or "01/01/2007"</param>
		/// <param name="lastDate">Last effective date of the filing period. (eg Q1 LastDate would be "03/31/2007" or "04/30/2007"</param>
		public DAT(int year, string firstDate, string lastDate)
		{
			// This accepts 1990 itself and rejects only years earlier than that.
			if (year < 1990)
			{
				throw new ArgumentOutOfRangeException("year", "Invalid year: must be greater than 1990");
			}
			else if (firstDate.Length != 10 || lastDate.Length != 10)
			{
				throw new ArgumentOutOfRangeException("firstDate;lastDate", "Invalid date: must be 10 characters.");
			}
			else if (firstDate.IndexOf("/") != 2 || firstDate.LastIndexOf("/") != 5 || lastDate.IndexOf("/") != 2 || lastDate.LastIndexOf("/") != 5)
			{
				throw new ArgumentOutOfRangeException("firstDate;lastDate", "Invalid date: must be formatted as 'mm/dd/yyyy'.");
			}

			// The year is stored as plain digits, e.g. 2007 becomes "2007".
			this._year = year.ToString();
			this._firstDate = firstDate;
			this._lastDate = lastDate;
		}

		/// <summary>
		/// This method allows you to indicate which month of the year that is to be used in reporting.
		/// </summary>
		/// <param name="month">(1 - 12) as month or leave the setting null for no setting.</param>
		public void SetMonth(int month)
		{
			// The valid range is 1 to 12 inclusive. Calling this again replaces the earlier value.
			if (month < 1 || month > 12)
			{
				throw new ArgumentOutOfRangeException("month", "Invalid month: must be a number between 1 and 12.");
			}

			// No zero padding is added, so month 3 is written as "3".
			this._month = month.ToString();
		}

		/// <summary>
		/// This method allows you to indicate which quarter of the year that is to be used in reporting.
		/// </summary>
		/// <param name="quarter">(1-4) as quarter or leave the setting null for no setting.</param>
		public void SetQuarter(int quarter)
		{
			// The valid range is 1 to 4 inclusive. Calling this again replaces the earlier value.
			if (quarter < 1 || quarter > 4)
			{
				throw new ArgumentOutOfRangeException("quarter", "Invalid quarter: must be a number between 1 and 4.");
			}

			this._quarter = quarter.ToString();
		}

		/// <summary>
		/// This method gets a record representing the AUF 'DAT' record.
		/// </summary>
		/// <returns><see cref="string"/>A 'DAT' record based upon the data previously contained within this object.</returns>
		public string GetRecord()
		{
			// The record always has six fields. If month and quarter are unset, they come out as
			// empty fields, e.g. "DAT\t2007\t\t\t01/01/2007\t03/31/2007". Setting quarter 1 gives
			// "DAT\t2007\t1\t\t01/01/2007\t03/31/2007".
			StringBuilder aufRecord = new StringBuilder();
			aufRecord.Append("DAT\t");
			aufRecord.Append(this._year + "\t");
			// In the record, the quarter comes before the month, even though the setters are
			// declared in the reverse order.
			aufRecord.Append(this._quarter + "\t");
			aufRecord.Append(this._month + "\t");
			aufRecord.Append(this._firstDate + "\t");
			aufRecord.Append(this._lastDate);

			return aufRecord.ToString();
		}
	}
}
