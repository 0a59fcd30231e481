namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JCM job list DTO.
    /// </summary>
    public class JCMJobListDTO
    {
    }
}
