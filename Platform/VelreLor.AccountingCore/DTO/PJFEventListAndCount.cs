using System.Collections.ObjectModel;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJF event list and count.
    /// </summary>
    public class PJFEventListAndCount
    {
        /// <summary>
        /// Gets or sets the list.
        /// </summary>
        public Collection<PJFREventFull> List { get; set; }

        /// <summary>
        /// Gets or sets the total row count.
        /// </summary>
        public int TotalRowCount { get; set; }
    }
}
