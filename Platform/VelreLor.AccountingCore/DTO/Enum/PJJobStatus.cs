namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The PJ job status.
    /// </summary>
    public class PJJobStatus
    {
    }
}
