namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order detail list search DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailListSearchDTO
    {
        /// <summary>
        /// Gets or sets the commitment CO index.
        /// </summary>
        public double commitmentCOIndex { get; set; }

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
