namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The attachment DTO.
    /// </summary>
    public class AttachmentDTO
    {
        /// <summary>Gets or sets the attachment's id.</summary>
        public System.Guid Id { get; set; }

        /// <summary>Gets or sets the file name shown to users.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the user who created the attachment.</summary>
        public string CreatedBy { get; set; }

        /// <summary>Gets or sets the user who last changed the attachment.</summary>
        public string ModifiedBy { get; set; }

        /// <summary>Gets or sets the size of the contents in bytes.</summary>
        public long Size { get; set; }
    }
}
