namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The person company contact return.
    /// </summary>
    public class PersonCompanyContactReturn
    {
    }
}
