using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order save DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderSaveDTO
    {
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
        /// Gets or sets the commitment co notes.
        /// </summary>
        public string CommitmentCoNotes { get; set; }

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
        /// Gets or sets the from contact ID.
        /// </summary>
        public string FromContactID { get; set; }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double? JobIndex { get; set; }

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
        /// Gets or sets the release to accounting.
        /// </summary>
        public bool ReleaseToAccounting { get; set; }

        /// <summary>
        /// Gets or sets the revise commitment.
        /// </summary>
        public bool ReviseCommitment { get; set; }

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
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        public string TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the to contact ID.
        /// </summary>
        public string ToContactID { get; set; }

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
