namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The CN contract item for add.
    /// </summary>
    public class CNContractItemForAdd
    {
        /// <summary>
        /// Gets or sets the billing type.
        /// </summary>
        public byte BillingType { get; set; }

        /// <summary>
        /// Gets or sets the contract.
        /// </summary>
        public string Contract { get; set; }

        /// <summary>
        /// Gets or sets the contract item.
        /// </summary>
        public string ContractItem { get; set; }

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
        /// Gets or sets the unit price.
        /// </summary>
        public double UnitPrice { get; set; }
    }
}
