using System.Collections.ObjectModel;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJF payroll time list and count.
    /// </summary>
    public class PJFPayrollTimeListAndCount
    {
        /// <summary>
        /// Gets or sets the list.
        /// </summary>
        public Collection<PJFRPayrollTimeFull> List { get; set; }

        /// <summary>
        /// Gets or sets the total row count.
        /// </summary>
        public int TotalRowCount { get; set; }
    }
}
