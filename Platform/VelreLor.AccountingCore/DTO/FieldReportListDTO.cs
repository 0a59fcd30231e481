using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The field report list DTO.
    /// </summary>
    public class FieldReportListDTO
    {
        /// <summary>
        /// Gets or sets the columns.
        /// </summary>
        public IEnumerable<string> Columns { get; set; }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// Gets or sets the sort field.
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public ReportStatus Status { get; set; }
    }
}
