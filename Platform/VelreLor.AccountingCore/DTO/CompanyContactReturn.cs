namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The company contact return.
    /// </summary>
    public class CompanyContactReturn
    {
    }
}
