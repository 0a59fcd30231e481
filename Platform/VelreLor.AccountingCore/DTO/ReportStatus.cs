namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The report status.
    /// </summary>
    public class ReportStatus
    {
    }
}
