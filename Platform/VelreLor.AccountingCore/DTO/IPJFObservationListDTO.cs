using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The paging and sorting of a list of observations.
    /// </summary>
    public interface IPJFObservationListDTO
    {
        /// <summary>
        /// Gets the number of rows to skip.
        /// </summary>
        int Skip { get; }

        /// <summary>
        /// Gets the number of rows to take.
        /// </summary>
        int Take { get; }

        /// <summary>
        /// Gets the field to sort by.
        /// </summary>
        string SortField { get; }

        /// <summary>
        /// Gets the direction to sort in.
        /// </summary>
        SortDirection SortDirection { get; }
    }
}
