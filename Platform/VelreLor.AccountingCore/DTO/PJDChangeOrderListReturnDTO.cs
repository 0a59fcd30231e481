namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD change order list return DTO.
    /// </summary>
    public class PJDChangeOrderListReturnDTO
    {
        /// <summary>Gets or sets the change orders found.</summary>
        public System.Collections.Generic.List<PJDChangeOrderItemDTO> Items { get; set; }
    }
}
