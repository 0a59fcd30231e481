using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The report group list DTO.
    /// </summary>
    public class ReportGroupListDTO
    {
        /// <summary>
        /// Gets or sets the count of reports.
        /// </summary>
        public int CountOfReports { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the report group id.
        /// </summary>
        public Guid ReportGroupId { get; set; }
    }
}
