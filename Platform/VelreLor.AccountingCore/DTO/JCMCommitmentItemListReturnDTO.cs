namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JCM commitment item list return DTO.
    /// </summary>
    public class JCMCommitmentItemListReturnDTO
    {
    }
}
