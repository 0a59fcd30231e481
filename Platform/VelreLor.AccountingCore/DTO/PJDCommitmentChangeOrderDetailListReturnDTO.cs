namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order detail list return DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailListReturnDTO
    {
    }
}
