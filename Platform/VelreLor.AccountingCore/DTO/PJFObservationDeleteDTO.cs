using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJF observation delete DTO.
    /// </summary>
    public class PJFObservationDeleteDTO
    {
        /// <summary>
        /// Gets or sets the field report date time stamp.
        /// </summary>
        public DateTime FieldReportDateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the observation index.
        /// </summary>
        public double ObservationIndex { get; set; }
    }
}
