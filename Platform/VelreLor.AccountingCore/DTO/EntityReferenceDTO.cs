namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The entity reference DTO.
    /// </summary>
    public class EntityReferenceDTO
    {
        /// <summary>
        /// Gets or sets the entity id.
        /// </summary>
        public string EntityId { get; set; }
    }
}
