using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJDCR add on item delete DTO.
    /// </summary>
    public class PJDCRAddOnItemDeleteDTO
    {
        /// <summary>
        /// Gets or sets the add on date time stamp.
        /// </summary>
        public DateTime AddOnDateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the add on index.
        /// </summary>
        public double AddOnIndex { get; set; }
    }
}
