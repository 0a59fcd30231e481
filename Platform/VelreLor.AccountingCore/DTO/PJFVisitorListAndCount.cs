using System.Collections.ObjectModel;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJF visitor list and count.
    /// </summary>
    public class PJFVisitorListAndCount
    {
        /// <summary>
        /// Gets or sets the list.
        /// </summary>
        public Collection<PJFRVisitorFull> List { get; set; }

        /// <summary>
        /// Gets or sets the total row count.
        /// </summary>
        public int TotalRowCount { get; set; }
    }
}
