namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJ change request existing number DTO.
    /// </summary>
    public class PJChangeRequestExistingNumberDTO
    {
        /// <summary>
        /// Gets or sets the change request number.
        /// </summary>
        public string ChangeRequestNumber { get; set; }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// Gets or sets the change request index.
        /// </summary>
        public double ChangeRequestIndex { get; set; }
    }
}
