namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The attachment repository search DTO.
    /// </summary>
    public class AttachmentRepositorySearchDTO
    {
        /// <summary>Gets or sets the attachments found.</summary>
        public System.Collections.Generic.List<AttachmentDTO> Attachments { get; set; }
    }
}
