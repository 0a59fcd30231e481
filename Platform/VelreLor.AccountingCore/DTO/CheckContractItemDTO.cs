namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The check contract item DTO.
    /// </summary>
    public class CheckContractItemDTO
    {
        /// <summary>
        /// Gets or sets the contract.
        /// </summary>
        public string Contract { get; set; }

        /// <summary>
        /// Gets or sets the contract item.
        /// </summary>
        public string ContractItem { get; set; }
    }
}
