namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order detail create from CR detail response DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO
    {
        /// <summary>
        /// Gets or sets the errors.
        /// </summary>
        public string Errors { get; set; }

        /// <summary>
        /// Gets or sets the saved CCOD count.
        /// </summary>
        public int SavedCCODCount { get; set; }

        /// <summary>
        /// Gets or sets the total.
        /// </summary>
        public double Total { get; set; }
    }
}
