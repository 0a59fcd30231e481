using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The report group save DTO.
    /// </summary>
    public class ReportGroupSaveDTO
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the report ids.
        /// </summary>
        public IEnumerable<Guid> ReportIds { get; set; }
    }
}
