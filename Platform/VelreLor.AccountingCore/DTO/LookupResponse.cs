namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The lookup response.
    /// </summary>
    public class LookupResponse<T>
    {
    }
}
