namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The prefill email DTO.
    /// </summary>
    public class PrefillEmailDTO
    {
        /// <summary>
        /// Gets or sets the entity id.
        /// </summary>
        public double EntityId { get; set; }

        /// <summary>
        /// Gets or sets the entity type.
        /// </summary>
        public string EntityType { get; set; }
    }
}
