namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The attachment repository search DTO.
    /// </summary>
    public class AttachmentRepositorySearchDTO
    {
    }
}
