namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JCM commitment item list return DTO.
    /// </summary>
    public class JCMCommitmentItemListReturnDTO
    {
        /// <summary>Gets or sets the commitment items found.</summary>
        public System.Collections.Generic.List<JCMCommitmentItemListItemDTO> Items { get; set; }
    }

    /// <summary>
    /// One commitment item of a search result.
    /// </summary>
    public class JCMCommitmentItemListItemDTO
    {
        /// <summary>Gets or sets the commitment number.</summary>
        public string Commitment { get; set; }

        /// <summary>Gets or sets the item number.</summary>
        public int ItemNumber { get; set; }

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

        /// <summary>Gets or sets the amount.</summary>
        public double Amount { get; set; }
    }
}
