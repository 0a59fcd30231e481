using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The report group delete DTO.
    /// </summary>
    public class ReportGroupDeleteDTO
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the row version.
        /// </summary>
        public byte[] RowVersion { get; set; }
    }
}
