namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The RFI list DTO.
    /// </summary>
    public class RFIListDTO
    {
        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double JobIndex { get; set; }

        /// <summary>
        /// Gets or sets the skip.
        /// </summary>
        public int Skip { get; set; }

        /// <summary>
        /// Gets or sets the sort direction.
        /// </summary>
        public SortDirection SortDirection { get; set; }

        /// <summary>
        /// Gets or sets the sort field.
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// Gets or sets the take.
        /// </summary>
        public int Take { get; set; }
    }
}
