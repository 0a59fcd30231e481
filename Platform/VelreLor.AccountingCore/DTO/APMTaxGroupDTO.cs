namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The APM tax group DTO.
    /// </summary>
    public class APMTaxGroupDTO
    {
    }
}
