namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The inbox list return DTO.
    /// </summary>
    public class InboxListReturnDTO
    {
        /// <summary>Gets or sets the items of the page.</summary>
        public System.Collections.Generic.List<InboxItemDTO> Items { get; set; }

        /// <summary>Gets or sets the number of items of the view.</summary>
        public int TotalCount { get; set; }
    }
}
