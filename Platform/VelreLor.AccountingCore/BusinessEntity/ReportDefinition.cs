using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The Report Definition record, with the fields the services use.
    /// </summary>
    public class ReportDefinition
    {
        /// <summary>Gets or sets the attachment id.</summary>
        public Guid? AttachmentId { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the groups.</summary>
        public IEnumerable<ReportGroupDTO> Groups { get; set; }

        /// <summary>Gets or sets the id.</summary>
        public Guid? ID { get; set; }

        /// <summary>Gets or sets the instructions.</summary>
        public string Instructions { get; set; }

        /// <summary>Gets or sets the name.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string RowVersion { get; set; }
    }
}
