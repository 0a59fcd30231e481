using System.Collections.ObjectModel;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJF subcontractor list and count.
    /// </summary>
    public class PJFSubcontractorListAndCount
    {
        /// <summary>
        /// Gets or sets the list.
        /// </summary>
        public Collection<PJFRSubcontractorFull> List { get; set; }

        /// <summary>
        /// Gets or sets the total row count.
        /// </summary>
        public int TotalRowCount { get; set; }
    }
}
