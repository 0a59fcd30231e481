namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The check contract item output DTO.
    /// </summary>
    public class CheckContractItemOutputDTO
    {
        /// <summary>
        /// Gets or sets the exist.
        /// </summary>
        public bool Exist { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message { get; set; }
    }
}
