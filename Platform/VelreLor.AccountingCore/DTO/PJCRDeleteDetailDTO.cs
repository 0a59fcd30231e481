using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJCR delete detail DTO.
    /// </summary>
    public class PJCRDeleteDetailDTO
    {
        /// <summary>
        /// Gets or sets the change request date time stamp.
        /// </summary>
        public DateTime ChangeRequestDateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the change request detail date time stamp.
        /// </summary>
        public DateTime ChangeRequestDetailDateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the change request detail index.
        /// </summary>
        public double ChangeRequestDetailIndex { get; set; }
    }
}
