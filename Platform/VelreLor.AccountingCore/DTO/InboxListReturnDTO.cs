namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The inbox list return DTO.
    /// </summary>
    public class InboxListReturnDTO
    {
    }
}
