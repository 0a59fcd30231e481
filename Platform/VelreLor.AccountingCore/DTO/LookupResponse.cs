namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The lookup response.
    /// </summary>
    public class LookupResponse<T>
    {
        /// <summary>Gets or sets the items of the page.</summary>
        public System.Collections.Generic.List<T> Items { get; set; }

        /// <summary>Gets or sets the number of items of the lookup.</summary>
        public int TotalCount { get; set; }
    }
}
