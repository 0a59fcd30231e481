namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The CN get contract item for prefill DTO.
    /// </summary>
    public class CNGetContractItemForPrefillDTO
    {
        /// <summary>
        /// Gets or sets the contract.
        /// </summary>
        public string Contract { get; set; }

        /// <summary>
        /// Gets or sets the JC job.
        /// </summary>
        public string JCJob { get; set; }
    }
}
