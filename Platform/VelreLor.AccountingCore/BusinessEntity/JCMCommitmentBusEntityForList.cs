using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The JCM Commitment Bus Entity For List record, with the fields the services use.
    /// </summary>
    public class JCMCommitmentBusEntityForList
    {
        /// <summary>Gets or sets the closed.</summary>
        public bool Closed { get; set; }

        /// <summary>Gets or sets the commitment.</summary>
        public string Commitment { get; set; }

        /// <summary>Gets or sets the commitment type.</summary>
        public CommitmentTypes CommitmentType { get; set; }

        /// <summary>Gets or sets the committedto jc.</summary>
        public string CommittedtoJC { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the job description.</summary>
        public string JobDescription { get; set; }

        /// <summary>Gets or sets the job id.</summary>
        public string JobId { get; set; }

        /// <summary>Gets or sets the on hold.</summary>
        public bool OnHold { get; set; }

        /// <summary>Gets or sets the printed.</summary>
        public bool Printed { get; set; }

        /// <summary>Gets or sets the releaseto accounting.</summary>
        public string ReleasetoAccounting { get; set; }

        /// <summary>Gets or sets the vendor id.</summary>
        public string VendorId { get; set; }

        /// <summary>Gets or sets the vendor name.</summary>
        public string VendorName { get; set; }

        /// <summary>
        /// The kinds of commitment the list shows.
        /// </summary>
        public enum CommitmentTypes
        {
            /// <summary>Estimate.</summary>
            Estimate,
            /// <summary>PurchaseOrder.</summary>
            PurchaseOrder,
        }
    }
}
