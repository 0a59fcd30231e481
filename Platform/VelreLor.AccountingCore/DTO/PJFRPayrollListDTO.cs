namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJFR payroll list DTO.
    /// </summary>
    public class PJFRPayrollListDTO : PJFRObservationListDTO
    {
    }
}
