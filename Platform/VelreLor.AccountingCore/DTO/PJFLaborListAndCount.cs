using System.Collections.ObjectModel;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJF labor list and count.
    /// </summary>
    public class PJFLaborListAndCount
    {
        /// <summary>
        /// Gets or sets the list.
        /// </summary>
        public Collection<PJFRLaborFull> List { get; set; }

        /// <summary>
        /// Gets or sets the total row count.
        /// </summary>
        public int TotalRowCount { get; set; }
    }
}
