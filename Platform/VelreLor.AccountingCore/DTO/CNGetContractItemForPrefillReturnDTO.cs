namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The CN get contract item for prefill return DTO.
    /// </summary>
    public class CNGetContractItemForPrefillReturnDTO
    {
        /// <summary>
        /// Gets or sets the billing type.
        /// </summary>
        public string BillingType { get; set; }

        /// <summary>
        /// Gets or sets the contract item.
        /// </summary>
        public string ContractItem { get; set; }

        /// <summary>
        /// Gets or sets the JC job.
        /// </summary>
        public string JCJob { get; set; }

        /// <summary>
        /// Gets or sets the unit price.
        /// </summary>
        public double? UnitPrice { get; set; }
    }
}
