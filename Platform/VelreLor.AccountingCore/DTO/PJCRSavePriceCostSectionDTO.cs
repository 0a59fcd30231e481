using System.Collections.Generic;
using System;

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
        public List<object> AddOnsChangedAdded { get; set; }

        /// <summary>
        /// Gets or sets the add ons deleted.
        /// </summary>
        public List<object> AddOnsDeleted { get; set; }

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
        public string CR_Status { get; set; }

        /// <summary>
        /// Gets or sets the details changed added.
        /// </summary>
        public List<object> DetailsChangedAdded { get; set; }

        /// <summary>
        /// Gets or sets the details deleted.
        /// </summary>
        public List<object> DetailsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the pricing method.
        /// </summary>
        public string Pricing_Method { get; set; }
    }
}
