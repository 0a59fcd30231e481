using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JCM Commitment Item record, with the fields the services use.
    /// </summary>
    public class JCMCommitmentItem : EntityBase<JCMCommitmentItemKey>
    {
        /// <summary>Gets or sets the amount.</summary>
        public double Amount { get; set; }

        /// <summary>Gets or sets the amount being retained.</summary>
        public string Amount_Being_Retained { get; set; }

        /// <summary>Gets or sets the amount invoiced.</summary>
        public string Amount_Invoiced { get; set; }

        /// <summary>Gets or sets the amount paid.</summary>
        public string Amount_Paid { get; set; }

        /// <summary>Gets or sets the approved commitment co amount.</summary>
        public double Approved_Commitment_CO_Amount { get; set; }

        /// <summary>Gets or sets the approved commitment co tax amount.</summary>
        public double Approved_Commitment_CO_Tax_Amount { get; set; }

        /// <summary>Gets or sets the approved commitment co units.</summary>
        public double Approved_Commitment_CO_Units { get; set; }

        /// <summary>Gets or sets the apprvd commitment co amt cancelled.</summary>
        public string Apprvd_Commitment_CO_Amt_Cancelled { get; set; }

        /// <summary>Gets or sets the apprvd commitment co unts cancelled.</summary>
        public string Apprvd_Commitment_CO_Unts_Cancelled { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the ccod index.</summary>
        public double CCOD_Index { get; set; }

        /// <summary>Gets or sets the ci doc index.</summary>
        public double CI_Doc_Index { get; set; }

        /// <summary>Gets or sets the commitment.</summary>
        public string Commitment { get; set; }

        /// <summary>Gets or sets the commitment co index.</summary>
        public double Commitment_CO_Index { get; set; }

        /// <summary>Gets or sets the contract amount cancelled.</summary>
        public string Contract_Amount_Cancelled { get; set; }

        /// <summary>Gets or sets the contract units cancelled.</summary>
        public string Contract_Units_Cancelled { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string Cost_Code { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the item number.</summary>
        public ushort Item_Number { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the pending commitment co amount.</summary>
        public double Pending_Commitment_CO_Amount { get; set; }

        /// <summary>Gets or sets the pending commitment co tax amount.</summary>
        public double Pending_Commitment_CO_Tax_Amount { get; set; }

        /// <summary>Gets or sets the pending commitment co units.</summary>
        public double Pending_Commitment_CO_Units { get; set; }

        /// <summary>Gets or sets the pndng commitment co amt cancelled.</summary>
        public string Pndng_Commitment_CO_Amt_Cancelled { get; set; }

        /// <summary>Gets or sets the pndng commitment co units cancelled.</summary>
        public string Pndng_Commitment_CO_Units_Cancelled { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the sent to wip.</summary>
        public string Sent_to_WIP { get; set; }

        /// <summary>Gets or sets the unit cost.</summary>
        public double Unit_Cost { get; set; }

        /// <summary>Gets or sets the unit description.</summary>
        public string Unit_Description { get; set; }

        /// <summary>Gets or sets the units.</summary>
        public double Units { get; set; }

        /// <summary>Gets or sets the units invoiced.</summary>
        public string Units_Invoiced { get; set; }
    }
}
