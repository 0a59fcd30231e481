using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JCM Commitment For List record, with the fields the services use.
    /// </summary>
    public class JCMCommitmentForList
    {
        /// <summary>Gets or sets the closed.</summary>
        public bool Closed { get; set; }

        /// <summary>Gets or sets the commitment.</summary>
        public string Commitment { get; set; }

        /// <summary>Gets or sets the commitment type.</summary>
        public short CommitmentType { get; set; }

        /// <summary>Gets or sets the committedto jc.</summary>
        public string CommittedtoJC { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the on hold.</summary>
        public bool OnHold { get; set; }

        /// <summary>Gets or sets the printed.</summary>
        public bool Printed { get; set; }

        /// <summary>Gets or sets the releaseto accounting.</summary>
        public string ReleasetoAccounting { get; set; }

        /// <summary>Gets or sets the vendor.</summary>
        public string Vendor { get; set; }
    }
}
