using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJD Commitment Change Order record, with the fields the services use.
    /// </summary>
    public class PJDCommitmentChangeOrder : EntityBase<PJDCommitmentChangeOrderKey>
    {
        /// <summary>Gets or sets the actual status.</summary>
        public short Actual_Status { get; set; }

        /// <summary>Gets or sets the approved amount.</summary>
        public double Approved_Amount { get; set; }

        /// <summary>Gets or sets the commitment.</summary>
        public string Commitment { get; set; }

        /// <summary>Gets or sets the commitment co index.</summary>
        public double Commitment_CO_Index { get; set; }

        /// <summary>Gets or sets the commitment index.</summary>
        public double Commitment_Index { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the not issued amount.</summary>
        public double Not_Issued_Amount { get; set; }

        /// <summary>Gets or sets the number.</summary>
        public string Number { get; set; }

        /// <summary>Gets or sets the number sort key.</summary>
        public string Number_Sort_Key { get; set; }

        /// <summary>Gets or sets the pending amount.</summary>
        public double Pending_Amount { get; set; }

        /// <summary>Gets or sets the prev approved status.</summary>
        public short Prev_Approved_Status { get; set; }

        /// <summary>Gets or sets the release to accounting.</summary>
        public bool Release_to_Accounting { get; set; }

        /// <summary>Gets or sets the revise commitment.</summary>
        public bool Revise_Commitment { get; set; }

        /// <summary>Gets or sets the revised commitment date.</summary>
        public DateTime? Revised_Commitment_Date { get; set; }

        /// <summary>Gets or sets the revised commitment time.</summary>
        public DateTime? Revised_Commitment_Time { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }

        /// <summary>Gets or sets the total.</summary>
        public double Total { get; set; }

        /// <summary>Gets or sets the vendor.</summary>
        public string Vendor { get; set; }

        /// <summary>Gets or sets the cco misc text.</summary>
        public string CCO_Misc_Text { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        public string Notes { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the revised completion date.</summary>
        public DateTime? Revised_Completion_Date { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the schedule impact.</summary>
        public string Schedule_Impact { get; set; }

        /// <summary>Gets or sets the scope.</summary>
        public string Scope { get; set; }

        /// <summary>Gets or sets the signed date.</summary>
        public DateTime? Signed_Date { get; set; }
    }
}
