namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The APM tax group list search DTO.
    /// </summary>
    public class APMTaxGroupListSearchDTO
    {
    }
}
