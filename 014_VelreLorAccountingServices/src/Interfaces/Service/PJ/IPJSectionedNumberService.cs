namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    /// <summary>
    /// Service responsible for incrementing and sort keying fields that allow for sectioned number increments
    /// </summary>
    public interface IPJSectionedNumberService
    {
        /// <summary>
        /// Normalized interface for incremented right section (or whole number without section).
        /// </summary>
        /// <param name="input">sortKey</param>
        /// <returns>sortKey</returns>
        string IncrementLast(string input);

        /// <summary>
        /// Normalized interface for incremented left section (whole number with section).
        /// </summary>
        /// <param name="input">sortKey</param>
        /// <returns>sortKey</returns>
        string IncrementFirst(string input);

        /// <summary>
        /// Genric support for making sortKeys from varchars
        /// </summary>
        /// <param name="temp">raw</param>
        /// <returns>sortKey</returns>
        string SortKey(string temp);

        /// <summary>
        /// Support for making sortKeys from varchars that are guaranteed to sort perfectly for strings up to 16 '9'-valued characters
        /// </summary>
        /// <param name="input">raw</param>
        /// <returns>sortKey</returns>
        string UncompressedSortKey(string input);
    }
}
