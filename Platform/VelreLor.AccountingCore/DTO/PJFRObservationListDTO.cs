namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJFR observation list DTO.
    /// </summary>
    public class PJFRObservationListDTO
    {
        /// <summary>
        /// Gets or sets the FRID.
        /// </summary>
        public double FRID { get; set; }

        /// <summary>
        /// Gets or sets the skip.
        /// </summary>
        public int Skip { get; set; }

        /// <summary>
        /// Gets or sets the sort direction.
        /// </summary>
        public SortDirection SortDirection { get; set; }

        /// <summary>
        /// Gets or sets the sort field (the view's row id, the order the rows were added in, when none is given).
        /// </summary>
        public string SortField { get; set; } = "_Id";

        /// <summary>
        /// Gets or sets the take.
        /// </summary>
        public int Take { get; set; }
    }
}
