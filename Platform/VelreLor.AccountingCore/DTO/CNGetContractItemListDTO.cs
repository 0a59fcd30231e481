namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The CN get contract item list DTO.
    /// </summary>
    public class CNGetContractItemListDTO
    {
        /// <summary>
        /// Gets or sets the allow unit price.
        /// </summary>
        public bool AllowUnitPrice { get; set; }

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
