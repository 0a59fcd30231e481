namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJ change request status DTO.
    /// </summary>
    public class PJChangeRequestStatusDTO
    {
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public string Id { get; set; }
    }
}
