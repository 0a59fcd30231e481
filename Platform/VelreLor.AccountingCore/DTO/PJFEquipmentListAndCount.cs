using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// A page of equipment observations of a field report with the count of all rows.
    /// </summary>
    public class PJFEquipmentListAndCount : PJFObservationList<PJFREquipmentFull>
    {
    }
}
