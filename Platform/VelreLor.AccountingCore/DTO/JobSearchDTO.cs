using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The job search DTO.
    /// </summary>
    public class JobSearchDTO
    {
        /// <summary>
        /// Gets or sets the job status.
        /// </summary>
        public PJJobStatus? JobStatus { get; set; }

        /// <summary>
        /// Gets or sets the sort field.
        /// </summary>
        public string SortField { get; set; }
    }
}
