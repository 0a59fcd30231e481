namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JCM extra DTO.
    /// </summary>
    public class JCMExtraDTO
    {
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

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
