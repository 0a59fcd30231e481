namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The attachment count criteria DTO.
    /// </summary>
    public class AttachmentCountCriteriaDTO
    {
    }
}
