namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The sort direction values.
    /// </summary>
    public enum SortDirection
    {
        /// <summary>
        /// The ASC value.
        /// </summary>
        ASC,
        /// <summary>
        /// The ascending value.
        /// </summary>
        Ascending,
        /// <summary>
        /// The DESC value.
        /// </summary>
        DESC,
        /// <summary>
        /// The descending value.
        /// </summary>
        Descending
    }
}
