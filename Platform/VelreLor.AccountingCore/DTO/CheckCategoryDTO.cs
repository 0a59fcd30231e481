namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The check category DTO.
    /// </summary>
    public class CheckCategoryDTO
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
