namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJ change request existing number output DTO.
    /// </summary>
    public class PJChangeRequestExistingNumberOutputDTO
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
