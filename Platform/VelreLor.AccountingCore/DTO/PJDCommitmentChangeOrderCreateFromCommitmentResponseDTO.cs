namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order create from commitment response DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO
    {
        /// <summary>
        /// Gets or sets the commitment CO index.
        /// </summary>
        public double CommitmentCOIndex { get; set; }

        /// <summary>
        /// Gets or sets the errors.
        /// </summary>
        public string Errors { get; set; }
    }
}
