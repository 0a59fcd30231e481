using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJDCR detail item delete DTO.
    /// </summary>
    public class PJDCRDetailItemDeleteDTO
    {
        /// <summary>
        /// Gets or sets the CR detail date time stamp.
        /// </summary>
        public DateTime CRDetailDateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the change request detail index.
        /// </summary>
        public double Change_Request_Detail_Index { get; set; }
    }
}
