using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJCR save price cost section DTO.
    /// </summary>
    public class PJCRSavePriceCostSectionDTO
    {
        /// <summary>
        /// Gets or sets the add ons changed added.
        /// </summary>
        public List<PJDCRAddOnItemDTO> AddOnsChangedAdded { get; set; }

        /// <summary>
        /// Gets or sets the add ons deleted.
        /// </summary>
        public List<PJDCRAddOnItemDeleteDTO> AddOnsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the change request index.
        /// </summary>
        public double Change_Request_Index { get; set; }

        /// <summary>
        /// Gets or sets the CR date time stamp.
        /// </summary>
        public DateTime CR_DateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the CR status.
        /// </summary>
        public short CR_Status { get; set; }

        /// <summary>
        /// Gets or sets the details changed added.
        /// </summary>
        public List<PJDCRDetailItemDTO> DetailsChangedAdded { get; set; }

        /// <summary>
        /// Gets or sets the details deleted.
        /// </summary>
        public List<PJDCRDetailItemDeleteDTO> DetailsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the pricing method.
        /// </summary>
        public short Pricing_Method { get; set; }
    }
}
