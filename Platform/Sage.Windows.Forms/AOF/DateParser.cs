using System;
using System.Globalization;

namespace Sage.Windows.Forms.AOF
{
    /// <summary>
    /// Reads a date typed into a date field.
    /// </summary>
    public static class DateParser
    {
        /// <summary>
        /// Gives the date of the text (a date of the current culture, or digits as MMddyy / MMddyyyy), or
        /// DateTime.MinValue when the text is no date.
        /// </summary>
        public static DateTime Parse(string text)
        {
            DateTime date;
            string trimmed = (text ?? String.Empty).Trim();
            if (DateTime.TryParse(trimmed, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParseExact(trimmed, new[] { "MMddyy", "MMddyyyy" }, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                return date;
            }

            return DateTime.MinValue;
        }
    }
}
