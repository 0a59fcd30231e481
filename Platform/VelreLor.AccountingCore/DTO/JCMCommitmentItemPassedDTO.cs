using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JCM commitment item passed DTO.
    /// </summary>
    public class JCMCommitmentItemPassedDTO
    {
        /// <summary>
        /// Gets or sets the approved commitment CO amount.
        /// </summary>
        public double ApprovedCommitmentCOAmount { get; set; }

        /// <summary>
        /// Gets or sets the approved commitment CO tax amount.
        /// </summary>
        public double ApprovedCommitmentCOTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets the approved commitment CO units.
        /// </summary>
        public double ApprovedCommitmentCOUnits { get; set; }

        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Gets or sets the CCOD index.
        /// </summary>
        public double CCODIndex { get; set; }

        /// <summary>
        /// Gets or sets the CI doc index.
        /// </summary>
        public double CIDocIndex { get; set; }

        /// <summary>
        /// Gets or sets the commitment.
        /// </summary>
        public string Commitment { get; set; }

        /// <summary>
        /// Gets or sets the commitment CO index.
        /// </summary>
        public double CommitmentCOIndex { get; set; }

        /// <summary>
        /// Gets or sets the cost code.
        /// </summary>
        public string CostCode { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the extra.
        /// </summary>
        public string Extra { get; set; }

        /// <summary>
        /// Gets or sets the item number.
        /// </summary>
        public ushort ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// Gets or sets the pending commitment CO amount.
        /// </summary>
        public double PendingCommitmentCOAmount { get; set; }

        /// <summary>
        /// Gets or sets the pending commitment CO tax amount.
        /// </summary>
        public double PendingCommitmentCOTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets the pending commitment CO units.
        /// </summary>
        public double PendingCommitmentCOUnits { get; set; }

        /// <summary>
        /// Gets or sets the tax group.
        /// </summary>
        public string TaxGroup { get; set; }

        /// <summary>
        /// Gets or sets the unit cost.
        /// </summary>
        public double UnitCost { get; set; }

        /// <summary>
        /// Gets or sets the unit description.
        /// </summary>
        public string UnitDescription { get; set; }

        /// <summary>
        /// Gets or sets the units.
        /// </summary>
        public double Units { get; set; }

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        public double Amount { get; set; }

        /// <summary>
        /// Gets or sets the amount being retained.
        /// </summary>
        public string AmountBeingRetained { get; set; }

        /// <summary>
        /// Gets or sets the amount invoiced.
        /// </summary>
        public string AmountInvoiced { get; set; }

        /// <summary>
        /// Gets or sets the amount paid.
        /// </summary>
        public string AmountPaid { get; set; }

        /// <summary>
        /// Gets or sets the approved commitment CO amountt cancelled.
        /// </summary>
        public string ApprovedCommitmentCOAmounttCancelled { get; set; }

        /// <summary>
        /// Gets or sets the approved commitment CO units cancelled.
        /// </summary>
        public string ApprovedCommitmentCOUnitsCancelled { get; set; }

        /// <summary>
        /// Gets or sets the contract amount cancelled.
        /// </summary>
        public string ContractAmountCancelled { get; set; }

        /// <summary>
        /// Gets or sets the contract units cancelled.
        /// </summary>
        public string ContractUnitsCancelled { get; set; }

        /// <summary>
        /// Gets or sets the date time stamp.
        /// </summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the operator stamp.
        /// </summary>
        public string OperatorStamp { get; set; }

        /// <summary>
        /// Gets or sets the pending commitment CO amount cancelled.
        /// </summary>
        public string PendingCommitmentCOAmountCancelled { get; set; }

        /// <summary>
        /// Gets or sets the pending commitment CO units cancelled.
        /// </summary>
        public string PendingCommitmentCOUnitsCancelled { get; set; }

        /// <summary>
        /// Gets or sets the sent to WIP.
        /// </summary>
        public string SentToWIP { get; set; }

        /// <summary>
        /// Gets or sets the units invoiced.
        /// </summary>
        public string UnitsInvoiced { get; set; }
    }
}
