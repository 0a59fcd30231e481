using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order item DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderItemDTO
    {
        /// <summary>
        /// Gets or sets the actual status.
        /// </summary>
        public short ActualStatus { get; set; }

        /// <summary>
        /// Gets or sets the approved amount.
        /// </summary>
        public double ApprovedAmount { get; set; }

        /// <summary>
        /// Gets or sets the CCO misc text.
        /// </summary>
        public string CCOMiscText { get; set; }

        /// <summary>
        /// Gets or sets the commitment.
        /// </summary>
        public string Commitment { get; set; }

        /// <summary>
        /// Gets or sets the commitment CO index.
        /// </summary>
        public double CommitmentCOIndex { get; set; }

        /// <summary>
        /// Gets or sets the commitment index.
        /// </summary>
        public double CommitmentIndex { get; set; }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the date stamp.
        /// </summary>
        public string DateStamp { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double JobIndex { get; set; }

        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets the not issued amount.
        /// </summary>
        public double NotIssuedAmount { get; set; }

        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Gets or sets the number sort key.
        /// </summary>
        public string NumberSortKey { get; set; }

        /// <summary>
        /// Gets or sets the operator stamp.
        /// </summary>
        public string OperatorStamp { get; set; }

        /// <summary>
        /// Gets or sets the pending amount.
        /// </summary>
        public double PendingAmount { get; set; }

        /// <summary>
        /// Gets or sets the prev approved status.
        /// </summary>
        public short PrevApprovedStatus { get; set; }

        /// <summary>
        /// Gets or sets the release to accounting.
        /// </summary>
        public bool ReleaseToAccounting { get; set; }

        /// <summary>
        /// Gets or sets the revise commitment.
        /// </summary>
        public bool ReviseCommitment { get; set; }

        /// <summary>
        /// Gets or sets the revised commitment date.
        /// </summary>
        public DateTime? RevisedCommitmentDate { get; set; }

        /// <summary>
        /// Gets or sets the revised commitment time.
        /// </summary>
        public DateTime? RevisedCommitmentTime { get; set; }

        /// <summary>
        /// Gets or sets the revised completion date.
        /// </summary>
        public DateTime? RevisedCompletionDate { get; set; }

        /// <summary>
        /// Gets or sets the row ID.
        /// </summary>
        public string RowID { get; set; }

        /// <summary>
        /// Gets or sets the schedule impact.
        /// </summary>
        public string ScheduleImpact { get; set; }

        /// <summary>
        /// Gets or sets the scope.
        /// </summary>
        public string Scope { get; set; }

        /// <summary>
        /// Gets or sets the signed date.
        /// </summary>
        public DateTime? SignedDate { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        /// Gets or sets the status text.
        /// </summary>
        public string StatusText { get; set; }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        public string TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the total.
        /// </summary>
        public double Total { get; set; }

        /// <summary>
        /// Gets or sets the vendor.
        /// </summary>
        public string Vendor { get; set; }
    }
}
