namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The PJ change request pricing methods, as the change request stores them (1 lump sum by estimate detail, 2 time
    /// and materials).
    /// </summary>
    public enum PJChangeRequestPricingMethods
    {
        /// <summary>
        /// The estimate detail value.
        /// </summary>
        EstimateDetail = 1,
        /// <summary>
        /// The pricing value.
        /// </summary>
        Pricing = 2
    }
}
