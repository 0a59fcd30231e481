using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// A page of visitor observations of a field report with the count of all rows.
    /// </summary>
    public class PJFVisitorListAndCount : PJFObservationList<PJFRVisitorFull>
    {
    }
}
