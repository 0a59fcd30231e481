namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JCL advanced search DTO.
    /// </summary>
    public class JCLAdvancedSearchDTO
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
        /// Gets or sets the take.
        /// </summary>
        public int Take { get; set; }
    }
}
