using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The user favorite report DTO.
    /// </summary>
    public class UserFavoriteReportDTO
    {
        /// <summary>
        /// Gets or sets the is favorite.
        /// </summary>
        public bool IsFavorite { get; set; }

        /// <summary>
        /// Gets or sets the report id.
        /// </summary>
        public Guid? ReportId { get; set; }
    }
}
