using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The advanced search DTO.
    /// </summary>
    public class AdvancedSearchDTO
    {
        /// <summary>
        /// Gets or sets the search columns.
        /// </summary>
        public List<string> SearchColumns { get; set; }

        /// <summary>
        /// Gets or sets the sort by.
        /// </summary>
        public string SortBy { get; set; }

        /// <summary>
        /// Gets or sets the take.
        /// </summary>
        public int Take { get; set; }
    }
}
