namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJFR equipment list DTO.
    /// </summary>
    public class PJFREquipmentListDTO : PJFRObservationListDTO
    {
    }
}
