namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJFR labor list DTO.
    /// </summary>
    public class PJFRLaborListDTO : PJFRObservationListDTO
    {
    }
}
