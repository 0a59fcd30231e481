using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The IPJF observation list DTO.
    /// </summary>
    public interface IPJFObservationListDTO
    {
        // Skip:int
        // SortDirection:None
        // SortField:string
        // Take:num
    }
}
