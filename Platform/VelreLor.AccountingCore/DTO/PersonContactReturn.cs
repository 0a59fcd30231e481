namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The person contact return.
    /// </summary>
    public class PersonContactReturn
    {
    }
}
