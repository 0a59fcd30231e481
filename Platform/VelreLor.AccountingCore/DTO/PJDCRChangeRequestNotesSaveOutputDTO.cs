namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJDCR change request notes save output DTO.
    /// </summary>
    public class PJDCRChangeRequestNotesSaveOutputDTO
    {
    }
}
