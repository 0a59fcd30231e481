using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The report list DTO.
    /// </summary>
    public class ReportListDTO
    {
        /// <summary>
        /// Gets or sets the filter group id.
        /// </summary>
        public Guid FilterGroupId { get; set; }

        /// <summary>
        /// Gets or sets the skip.
        /// </summary>
        public int Skip { get; set; }

        /// <summary>
        /// Gets or sets the sort direction.
        /// </summary>
        public SortDirection SortDirection { get; set; }

        /// <summary>
        /// Gets or sets the sort field.
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// Gets or sets the take.
        /// </summary>
        public int Take { get; set; }

        /// <summary>
        /// Gets or sets the view mode.
        /// </summary>
        public string ViewMode { get; set; }
    }
}
