namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJF equipment list and count.
    /// </summary>
    public class PJFEquipmentListAndCount
    {
    }
}
