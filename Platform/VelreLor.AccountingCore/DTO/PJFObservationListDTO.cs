namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJF observation list DTO.
    /// </summary>
    public class PJFObservationListDTO
    {
        /// <summary>
        /// Gets or sets the frid.
        /// </summary>
        public double frid { get; set; }

        /// <summary>
        /// Gets or sets the sort field.
        /// </summary>
        public string SortField { get; set; }
    }
}
