using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD base change request DTO.
    /// </summary>
    public class PJDBaseChangeRequestDTO
    {
        /// <summary>
        /// Gets or sets the CC contacts.
        /// </summary>
        public IEnumerable<string> CCContacts { get; set; }

        /// <summary>
        /// Gets or sets the change request index.
        /// </summary>
        public double ChangeRequestIndex { get; set; }

        /// <summary>
        /// Gets or sets the change request number.
        /// </summary>
        public string ChangeRequestNumber { get; set; }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the date time stamp.
        /// </summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the from contact.
        /// </summary>
        public string FromContact { get; set; }

        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double JobIndex { get; set; }

        /// <summary>
        /// Gets or sets the job number.
        /// </summary>
        public string JobNumber { get; set; }

        /// <summary>
        /// Gets or sets the pricing method.
        /// </summary>
        public short PricingMethod { get; set; }

        /// <summary>
        /// Gets or sets the schedule impact.
        /// </summary>
        public string ScheduleImpact { get; set; }

        /// <summary>
        /// Gets or sets the scope.
        /// </summary>
        public string Scope { get; set; }

        /// <summary>
        /// Gets or sets the source.
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Gets or sets the source number.
        /// </summary>
        public string SourceNumber { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the to contact.
        /// </summary>
        public string ToContact { get; set; }
    }
}
