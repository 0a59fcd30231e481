namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order list return DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderListReturnDTO
    {
        /// <summary>Gets or sets the commitment change orders found.</summary>
        public System.Collections.Generic.List<PJDCommitmentChangeOrderItemDTO> Items { get; set; }
    }
}
