namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The job advanced search DTO.
    /// </summary>
    public class JobAdvancedSearchDTO
    {
    }
}
