using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order detail save DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailSaveDTO
    {
        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        public double Amount { get; set; }

        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Gets or sets the CCODM contact ID.
        /// </summary>
        public string CCODMContactID { get; set; }

        /// <summary>
        /// Gets or sets the change order index.
        /// </summary>
        public double ChangeOrderIndex { get; set; }

        /// <summary>
        /// Gets or sets the change request detail index.
        /// </summary>
        public double ChangeRequestDetailIndex { get; set; }

        /// <summary>
        /// Gets or sets the change request index.
        /// </summary>
        public double ChangeRequestIndex { get; set; }

        /// <summary>
        /// Gets or sets the commitment.
        /// </summary>
        public string Commitment { get; set; }

        /// <summary>
        /// Gets or sets the commitment CO detail index.
        /// </summary>
        public double CommitmentCODetailIndex { get; set; }

        /// <summary>
        /// Gets or sets the commitment CO index.
        /// </summary>
        public double CommitmentCOIndex { get; set; }

        /// <summary>
        /// Gets or sets the commitment item.
        /// </summary>
        public ushort CommitmentItem { get; set; }

        /// <summary>
        /// Gets or sets the commitment item index.
        /// </summary>
        public double CommitmentItemIndex { get; set; }

        /// <summary>
        /// Gets or sets the cost code.
        /// </summary>
        public string CostCode { get; set; }

        /// <summary>
        /// Gets or sets the date stamp.
        /// </summary>
        public string DateStamp { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the extra.
        /// </summary>
        public string Extra { get; set; }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double JobIndex { get; set; }

        /// <summary>
        /// Gets or sets the operator stamp.
        /// </summary>
        public string OperatorStamp { get; set; }

        /// <summary>
        /// Gets or sets the pre tax amount.
        /// </summary>
        public double PreTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets the reference no.
        /// </summary>
        public string ReferenceNo { get; set; }

        /// <summary>
        /// Gets or sets the tax group.
        /// </summary>
        public string TaxGroup { get; set; }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        public string TimeStamp { get; set; }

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
        /// Gets or sets the used matching commitment item.
        /// </summary>
        public bool UsedMatchingCommitmentItem { get; set; }

        /// <summary>
        /// Gets or sets the CCODM amount.
        /// </summary>
        public double CCODMAmount { get; set; }

        /// <summary>
        /// Gets or sets the CCOD misc.
        /// </summary>
        public string CCODMisc { get; set; }

        /// <summary>
        /// Gets or sets the CCOD misc date.
        /// </summary>
        public DateTime CCODMiscDate { get; set; }

        /// <summary>
        /// Gets or sets the CCOD misc list.
        /// </summary>
        public string CCODMiscList { get; set; }

        /// <summary>
        /// Gets or sets the CCOD misc text.
        /// </summary>
        public string CCODMiscText { get; set; }

        /// <summary>
        /// Gets or sets the price date.
        /// </summary>
        public DateTime PriceDate { get; set; }

        /// <summary>
        /// Gets or sets the reason.
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// Gets or sets the row ID.
        /// </summary>
        public string RowID { get; set; }

        /// <summary>
        /// Gets or sets the source number.
        /// </summary>
        public string SourceNumber { get; set; }

        /// <summary>
        /// Gets or sets the source type.
        /// </summary>
        public string SourceType { get; set; }

        /// <summary>
        /// Gets or sets the tax.
        /// </summary>
        public double Tax { get; set; }

        /// <summary>
        /// Gets or sets the user amount.
        /// </summary>
        public bool UserAmount { get; set; }
    }
}
