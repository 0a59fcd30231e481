namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JCM cost code list for PJFDTO.
    /// </summary>
    public class JCMCostCodeListForPJFDTO
    {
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
