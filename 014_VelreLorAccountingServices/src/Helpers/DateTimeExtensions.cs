using System;

namespace VelreLor.AccountingServices.Helpers
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Determines if the incoming db date time is the default date time, which returns when the date in the database is null, or it is an invalid time.
        /// </summary>
        /// <param name="datetime">The date.</param>
        /// <returns>a bool representing whether the date passed in is the default database date, or it is less than the minimum DateTime value in SQL.</returns>
        public static bool IsDefaultOrInvalid(this DateTime datetime)
        {
            // The year 1753 is the lowest date the SQL Server datetime type can store, so any
            // earlier value, including an unset DateTime, is treated as not a real stored date.
            if (datetime.Equals(default(DateTime)) || datetime < new DateTime(1753, 1, 1))
            {
                return true;
            }
            return false;
        }
    }
}
