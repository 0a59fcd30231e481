namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The price cost estimate view name values.
    /// </summary>
    public enum PriceCostEstimateViewName
    {
        /// <summary>
        /// The costs prices value.
        /// </summary>
        Costs_Prices,
        /// <summary>
        /// The default value.
        /// </summary>
        Default,
        /// <summary>
        /// The quantities value.
        /// </summary>
        Quantities,
        /// <summary>
        /// The subcontracts value.
        /// </summary>
        Subcontracts
    }
}
