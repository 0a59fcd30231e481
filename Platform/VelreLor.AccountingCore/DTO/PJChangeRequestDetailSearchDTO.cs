namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJ change request detail search DTO.
    /// </summary>
    public class PJChangeRequestDetailSearchDTO
    {
    }
}
