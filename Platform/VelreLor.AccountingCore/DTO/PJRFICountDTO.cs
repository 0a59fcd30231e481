namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJRFI count DTO.
    /// </summary>
    public class PJRFICountDTO
    {
        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double? JobIndex { get; set; }
    }
}
