namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The attachment DTO.
    /// </summary>
    public class AttachmentDTO
    {
    }
}
