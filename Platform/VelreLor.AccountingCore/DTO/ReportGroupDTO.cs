using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The report group DTO.
    /// </summary>
    public class ReportGroupDTO
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }
    }
}
