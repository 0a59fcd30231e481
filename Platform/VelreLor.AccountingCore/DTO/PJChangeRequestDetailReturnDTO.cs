namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJ change request detail return DTO.
    /// </summary>
    public class PJChangeRequestDetailReturnDTO
    {
    }
}
