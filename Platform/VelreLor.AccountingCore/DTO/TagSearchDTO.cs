namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The tag search DTO.
    /// </summary>
    public class TagSearchDTO
    {
        /// <summary>
        /// Gets or sets the skip.
        /// </summary>
        public int Skip { get; set; }

        /// <summary>
        /// Gets or sets the sort direction.
        /// </summary>
        public SortDirection SortDirection { get; set; }

        /// <summary>
        /// Gets or sets the take.
        /// </summary>
        public int Take { get; set; }
    }
}
