using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// A page of subcontractor observations of a field report with the count of all rows.
    /// </summary>
    public class PJFSubcontractorListAndCount : PJFObservationList<PJFRSubcontractorFull>
    {
    }
}
