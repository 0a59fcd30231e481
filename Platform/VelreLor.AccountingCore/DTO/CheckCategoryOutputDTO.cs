namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The check category output DTO.
    /// </summary>
    public class CheckCategoryOutputDTO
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
