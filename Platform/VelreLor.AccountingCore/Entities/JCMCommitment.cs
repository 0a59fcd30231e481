using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JCM Commitment record, with the fields the services use.
    /// </summary>
    public class JCMCommitment : EntityBase<JCMCommitmentKey>
    {
        /// <summary>Gets or sets the approved commitment co amount.</summary>
        public double Approved_Commitment_CO_Amount { get; set; }

        /// <summary>Gets or sets the approved commitment co tax amount.</summary>
        public double Approved_Commitment_CO_Tax_Amount { get; set; }

        /// <summary>Gets or sets the commitment type.</summary>
        public short Commitment_Type { get; set; }

        /// <summary>Gets or sets the pending commitment co amount.</summary>
        public double Pending_Commitment_CO_Amount { get; set; }

        /// <summary>Gets or sets the pending commitment co tax amount.</summary>
        public double Pending_Commitment_CO_Tax_Amount { get; set; }

        /// <summary>Gets or sets the doc id.</summary>
        public double Doc_ID { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the vendor.</summary>
        public string Vendor { get; set; }
    }
}
