using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// A page of observations of a field report with the count of all rows.
    /// </summary>
    /// <typeparam name="T">The full observation type.</typeparam>
    public class PJFObservationList<T>
    {
        /// <summary>
        /// Gets or sets the observations of the page.
        /// </summary>
        public IEnumerable<T> List { get; set; }

        /// <summary>
        /// Gets or sets the count of all rows.
        /// </summary>
        public int TotalRowCount { get; set; }
    }
}
