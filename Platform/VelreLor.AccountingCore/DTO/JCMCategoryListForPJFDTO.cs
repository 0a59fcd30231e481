namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JCM category list for PJFDTO.
    /// </summary>
    public class JCMCategoryListForPJFDTO
    {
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
