namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The attachment search DTO.
    /// </summary>
    public class AttachmentSearchDTO
    {
    }
}
