namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The distribution list contact return.
    /// </summary>
    public class DistributionListContactReturn
    {
    }
}
