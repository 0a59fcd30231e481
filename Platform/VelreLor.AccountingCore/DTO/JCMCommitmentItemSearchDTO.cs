namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JCM commitment item search DTO.
    /// </summary>
    public class JCMCommitmentItemSearchDTO
    {
        /// <summary>
        /// Gets or sets the commitment.
        /// </summary>
        public string Commitment { get; set; }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public string Job { get; set; }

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
