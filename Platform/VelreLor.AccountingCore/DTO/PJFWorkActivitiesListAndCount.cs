using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// A page of work activities observations of a field report with the count of all rows.
    /// </summary>
    public class PJFWorkActivitiesListAndCount : PJFObservationList<PJFRWorkActivitiesFull>
    {
    }
}
