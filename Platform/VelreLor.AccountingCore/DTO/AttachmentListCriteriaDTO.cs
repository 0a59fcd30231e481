namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The attachment list criteria DTO.
    /// </summary>
    public class AttachmentListCriteriaDTO
    {
    }
}
