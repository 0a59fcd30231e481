namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJFR subcontractor list DTO.
    /// </summary>
    public class PJFRSubcontractorListDTO : PJFRObservationListDTO
    {
    }
}
