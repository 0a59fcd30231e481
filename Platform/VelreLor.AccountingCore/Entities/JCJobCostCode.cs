using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Job Cost Code record, with the fields the services use.
    /// </summary>
    public class JCJobCostCode : EntityBase<JCJobCostCodeKey>
    {
        /// <summary>Gets or sets the accumulate as.</summary>
        public short AccumulateAs { get; set; }

        /// <summary>Gets or sets the cost account.</summary>
        public string CostAccount { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the cost unit description.</summary>
        public string CostUnitDescription { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the exempt status.</summary>
        public string ExemptStatus { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the group cost code.</summary>
        public bool GroupCostCode { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the jtd cost.</summary>
        public double JTDCost { get; set; }

        /// <summary>Gets or sets the jtd work billed.</summary>
        public double JTDWorkBilled { get; set; }

        /// <summary>Gets or sets the production unit desc.</summary>
        public string ProductionUnitDesc { get; set; }

        /// <summary>Gets or sets the revised commitment.</summary>
        public double RevisedCommitment { get; set; }

        /// <summary>Gets or sets the send costto billings.</summary>
        public string SendCosttoBillings { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }

        /// <summary>Gets or sets the total estimate.</summary>
        public double TotalEstimate { get; set; }

        /// <summary>Gets or sets the use empl work state local.</summary>
        public bool UseEmplWorkStateLocal { get; set; }
    }
}
