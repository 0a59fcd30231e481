using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Job Extra record, with the fields the services use.
    /// </summary>
    public class JCJobExtra : EntityBase<JCJobExtraKey>
    {
        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }

        /// <summary>Gets or sets the jtd cost.</summary>
        public double JTDCost { get; set; }

        /// <summary>Gets or sets the revised commitment.</summary>
        public double RevisedCommitment { get; set; }

        /// <summary>Gets or sets the total estimate.</summary>
        public double TotalEstimate { get; set; }

        /// <summary>Gets or sets the jtd work billed.</summary>
        public double JTDWorkBilled { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }
    }
}
