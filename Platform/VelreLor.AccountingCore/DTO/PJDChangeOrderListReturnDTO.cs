namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD change order list return DTO.
    /// </summary>
    public class PJDChangeOrderListReturnDTO
    {
    }
}
