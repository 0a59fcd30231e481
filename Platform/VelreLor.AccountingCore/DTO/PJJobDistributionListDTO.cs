using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJ job distribution list DTO.
    /// </summary>
    public class PJJobDistributionListDTO
    {
        /// <summary>
        /// Gets or sets the contact type view.
        /// </summary>
        public ABContactType? ContactTypeView { get; set; }

        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double JobIndex { get; set; }

        /// <summary>
        /// Gets or sets the job number.
        /// </summary>
        public string JobNumber { get; set; }

        /// <summary>
        /// Gets or sets the sort direction.
        /// </summary>
        public SortDirection SortDirection { get; set; }

        /// <summary>
        /// Gets or sets the sort field.
        /// </summary>
        public string SortField { get; set; }
    }
}
