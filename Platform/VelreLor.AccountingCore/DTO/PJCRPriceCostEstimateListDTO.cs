namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJCR price cost estimate list DTO.
    /// </summary>
    public class PJCRPriceCostEstimateListDTO
    {
        /// <summary>
        /// Gets or sets the change request index.
        /// </summary>
        public double ChangeRequestIndex { get; set; }

        /// <summary>
        /// Gets or sets the sort field.
        /// </summary>
        public string SortField { get; set; }
    }
}
