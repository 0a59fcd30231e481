namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJFR work activities list DTO.
    /// </summary>
    public class PJFRWorkActivitiesListDTO : PJFRObservationListDTO
    {
    }
}
