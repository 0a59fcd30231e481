namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// A request for a page of the observations of one field report.
    /// </summary>
    public class PJFObservationListDTO : IPJFObservationListDTO
    {
        /// <summary>
        /// Gets or sets the field report index.
        /// </summary>
        public double frid { get; set; }

        /// <summary>
        /// Gets or sets the number of rows to skip.
        /// </summary>
        public int Skip { get; set; }

        /// <summary>
        /// Gets or sets the number of rows to take.
        /// </summary>
        public int Take { get; set; }

        /// <summary>
        /// Gets or sets the field to sort by (the field report index when none is given).
        /// </summary>
        public string SortField { get; set; } = "Field_Report_Index";

        /// <summary>
        /// Gets or sets the direction to sort in.
        /// </summary>
        public SortDirection SortDirection { get; set; }
    }
}
