namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The security role.
    /// </summary>
    public class SecurityRole
    {
    }
}
