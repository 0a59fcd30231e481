using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJ change request list DTO.
    /// </summary>
    public class PJChangeRequestListDTO
    {
        /// <summary>
        /// Gets or sets the columns.
        /// </summary>
        public IEnumerable<string> Columns { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public double Job { get; set; }

        /// <summary>
        /// Gets or sets the sort field.
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public int Status { get; set; }
    }
}
