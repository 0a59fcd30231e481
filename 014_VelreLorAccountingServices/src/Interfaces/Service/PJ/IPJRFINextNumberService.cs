namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// Service for generating the next PJ Request for Information number to be used for creating and sorting.
    /// </summary>
    public interface IPJRFINextNumberService
    {
        /// <summary>
        /// Returns the new number and the new sort key
        /// </summary>
        /// <param name="jobIndex">Job Index</param>
        /// <returns>PJRFINextNumber</returns>
        PJRFINextNumber GetNextNumber(double jobIndex);

        /// <summary>
        /// Returns Uncompressed Sort Key.
        /// </summary>
        /// <param name="number">RFI number</param>
        /// <returns>sortKey</returns>
        string GetSortKey(string number);
    }
}
