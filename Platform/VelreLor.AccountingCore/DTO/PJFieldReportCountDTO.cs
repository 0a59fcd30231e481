namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJ field report count DTO.
    /// </summary>
    public class PJFieldReportCountDTO
    {
        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public double Job { get; set; }
    }
}
