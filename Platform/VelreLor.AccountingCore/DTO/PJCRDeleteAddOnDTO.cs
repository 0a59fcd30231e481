using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJCR delete add on DTO.
    /// </summary>
    public class PJCRDeleteAddOnDTO
    {
        /// <summary>
        /// Gets or sets the add on date time stamp.
        /// </summary>
        public DateTime AddOnDateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the add on index.
        /// </summary>
        public double AddOnIndex { get; set; }

        /// <summary>
        /// Gets or sets the change request date time stamp.
        /// </summary>
        public DateTime ChangeRequestDateTimeStamp { get; set; }
    }
}
