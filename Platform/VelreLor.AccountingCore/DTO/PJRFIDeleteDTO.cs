using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJRFI delete DTO.
    /// </summary>
    public class PJRFIDeleteDTO
    {
        /// <summary>
        /// Gets or sets the RFI date time stamp.
        /// </summary>
        public DateTime RFIDateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the RFI index.
        /// </summary>
        public double RFIIndex { get; set; }
    }
}
