using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD change order save DTO.
    /// </summary>
    public class PJDChangeOrderSaveDTO
    {
        /// <summary>
        /// Gets or sets the change order index.
        /// </summary>
        public double ChangeOrderIndex { get; set; }

        /// <summary>
        /// Gets or sets the contract.
        /// </summary>
        public string Contract { get; set; }

        /// <summary>
        /// Gets or sets the contract item.
        /// </summary>
        public string ContractItem { get; set; }

        /// <summary>
        /// Gets or sets the date stamp.
        /// </summary>
        public string DateStamp { get; set; }

        /// <summary>
        /// Gets or sets the from contact.
        /// </summary>
        public string FromContact { get; set; }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double JobIndex { get; set; }

        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Gets or sets the operator stamp.
        /// </summary>
        public string OperatorStamp { get; set; }

        /// <summary>
        /// Gets or sets the release to accounting.
        /// </summary>
        public bool ReleaseToAccounting { get; set; }

        /// <summary>
        /// Gets or sets the revise contract amount.
        /// </summary>
        public bool ReviseContractAmount { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        public string TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the to contact.
        /// </summary>
        public string ToContact { get; set; }

        /// <summary>
        /// Gets or sets the change order notes.
        /// </summary>
        public string ChangeOrderNotes { get; set; }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the est send date.
        /// </summary>
        public DateTime EstSendDate { get; set; }

        /// <summary>
        /// Gets or sets the number sort key.
        /// </summary>
        public string NumberSortKey { get; set; }

        /// <summary>
        /// Gets or sets the post approved date.
        /// </summary>
        public DateTime PostApprovedDate { get; set; }

        /// <summary>
        /// Gets or sets the post approved time.
        /// </summary>
        public string PostApprovedTime { get; set; }

        /// <summary>
        /// Gets or sets the revised completion date.
        /// </summary>
        public DateTime RevisedCompletionDate { get; set; }

        /// <summary>
        /// Gets or sets the row ID.
        /// </summary>
        public string RowID { get; set; }

        /// <summary>
        /// Gets or sets the row version.
        /// </summary>
        public string RowVersion { get; set; }

        /// <summary>
        /// Gets or sets the schedule impact.
        /// </summary>
        public string ScheduleImpact { get; set; }

        /// <summary>
        /// Gets or sets the total price.
        /// </summary>
        public double TotalPrice { get; set; }
    }
}
