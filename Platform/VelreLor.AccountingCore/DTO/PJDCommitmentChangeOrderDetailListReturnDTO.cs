namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order detail list return DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailListReturnDTO
    {
        /// <summary>Gets or sets the commitment change order details found.</summary>
        public System.Collections.Generic.List<PJDCommitmentChangeOrderDetailItemDTO> Items { get; set; }
    }

    /// <summary>
    /// One commitment change order detail of a search result.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailItemDTO
    {
        /// <summary>Gets or sets the commitment CO detail index.</summary>
        public double CommitmentCODetailIndex { get; set; }

        /// <summary>Gets or sets the commitment CO index.</summary>
        public double CommitmentCOIndex { get; set; }

        /// <summary>Gets or sets the commitment.</summary>
        public string Commitment { get; set; }

        /// <summary>Gets or sets the commitment item.</summary>
        public ushort CommitmentItem { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the units.</summary>
        public double Units { get; set; }

        /// <summary>Gets or sets the unit cost.</summary>
        public double UnitCost { get; set; }

        /// <summary>Gets or sets the unit description.</summary>
        public string UnitDescription { get; set; }

        /// <summary>Gets or sets the tax group.</summary>
        public string TaxGroup { get; set; }

        /// <summary>Gets or sets the pre-tax amount.</summary>
        public double PreTaxAmount { get; set; }

        /// <summary>Gets or sets the tax.</summary>
        public double Tax { get; set; }

        /// <summary>Gets or sets the amount.</summary>
        public double Amount { get; set; }
    }
}
