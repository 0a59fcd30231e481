namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JC job DTO.
    /// </summary>
    public class JCJobDTO
    {
        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Gets or sets the cost code.
        /// </summary>
        public string CostCode { get; set; }

        /// <summary>
        /// Gets or sets the extra.
        /// </summary>
        public string Extra { get; set; }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public string Job { get; set; }
    }
}
