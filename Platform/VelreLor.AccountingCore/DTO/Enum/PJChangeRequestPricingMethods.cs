namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The PJ change request pricing methods values.
    /// </summary>
    public enum PJChangeRequestPricingMethods
    {
        /// <summary>
        /// The estimate detail value.
        /// </summary>
        EstimateDetail,
        /// <summary>
        /// The pricing value.
        /// </summary>
        Pricing
    }
}
