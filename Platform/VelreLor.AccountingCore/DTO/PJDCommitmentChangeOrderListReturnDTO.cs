namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order list return DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderListReturnDTO
    {
    }
}
