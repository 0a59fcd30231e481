namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD change order list search DTO.
    /// </summary>
    public class PJDChangeOrderListSearchDTO
    {
    }
}
